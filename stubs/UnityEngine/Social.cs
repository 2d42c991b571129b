// Stand-in for Unity's Social API (a sign-in service): records each achievement report and answers failure.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Social
    {
        /// Every ReportProgress call, as "id=progress".
        public static readonly List<string> Reports = new List<string>();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Reports.Add(achievementID + "=" + progress);
            callback?.Invoke(false);
        }
    }
}
