// Stand-in for the Facebook Unity SDK (Facebook.Unity.FB): records the app events it is sent.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public static class FB
    {
        public static bool IsInitialized;
        /// Every app event logged, as "name(key=value,...)".
        public static List<string> Events = new List<string>();

        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            var p = new List<string>();
            if (parameters != null)
                foreach (var kv in parameters) p.Add(kv.Key + "=" + kv.Value);
            Events.Add(logEvent + "(" + string.Join(",", p) + ")");
        }
    }
}
