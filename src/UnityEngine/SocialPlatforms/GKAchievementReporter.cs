/*
 * Forwards an achievement's progress value to Unity's Social API.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace UnityEngine.SocialPlatforms
{
    public class GKAchievementReporter
    {
        [DllImport("__Internal")]
        private static extern void _ReportAchievement(string achievementID, float progress, bool showsCompletionBanner);

        public static void ReportAchievement(string achievementID, float progress, bool showsCompletionBanner)
        {
            // Passing null as the callback means the caller never learns whether the report
            // succeeded or failed.
            Social.ReportProgress(achievementID, progress, null);
        }
    }
}
