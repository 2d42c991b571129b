// The SDK helpers' logger: writes through Debug.
using UnityEngine;

namespace DravaRio {
    public static class TPLogger {
        public static void LogError(string message, bool forceLog) {
            Debug.LogError(message);
        }
    }
}
