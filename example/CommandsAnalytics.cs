// Commands for the analytics and push topic jobs.
using System;
using System.IO;
using System.Linq;
using Firebase.Analytics;
using Firebase.Messaging;
using UnityEngine;
using FB = Facebook.Unity.FB;

static partial class Program
{
    static void RegisterAnalytics()
    {
        // The Facebook SDK has finished its own start-up, as it has on a device by the time events are sent.
        FB.IsInitialized = true;
        Add("analytics", "analytics EVENT [LEVEL]: send an event (SendAnalyticsEvent) after one frame; prints what FB, Firebase and the CSV got", a =>
        {
            // The frame runs before the event lists are cleared, so anything sent during that
            // frame's start-up is not reported as coming from this event.
            EngineHost.Tick();
            // With no LEVEL argument, levelNoForAnalytics keeps whatever value it already had.
            if (a.Length > 1) Global.levelNoForAnalytics = int.Parse(a[1]);
            FB.Events.Clear();
            FirebaseAnalytics.Events.Clear();
            // Enum.Parse is case-sensitive here and throws for a name that is not an
            // AnalyticsEventName member.
            AnalyticsManager.instance.SendAnalyticsEvent(Enum.Parse<AnalyticsManager.AnalyticsEventName>(a[0]));
            // DefaultIfEmpty makes a sink that received nothing print "(nothing)" instead of an
            // empty line.
            Console.WriteLine($"  facebook: {string.Join(" ", FB.Events.DefaultIfEmpty("(nothing)"))}");
            Console.WriteLine($"  firebase: {string.Join(" ", FirebaseAnalytics.Events.DefaultIfEmpty("(nothing)"))}");
            // If the CSV does not exist yet, zero rows are reported, and LastOrDefault returns
            // null, which prints as nothing.
            string[] rows = File.Exists(AnalyticsManager.pathformail) ? File.ReadAllLines(AnalyticsManager.pathformail) : new string[0];
            Console.WriteLine($"  csv {AnalyticsManager.pathformail} ({rows.Length} rows), last: {rows.LastOrDefault()}");
        });
        Add("analytics-tracker", "analytics-tracker [UDID]: split the device id's digits into the tracker id (CalculateTrackerID); a UDID stands for a new device", a =>
        {
            if (a.Length > 0)
            {
                SystemInfo.deviceUniqueIdentifier = a[0];
                // All four parts are zeroed before the calculation, so any part it leaves
                // untouched shows 0 rather than a value left over from the previous id.
                Global.udidForAmazonaPart1 = Global.udidForAmazonaPart2 = Global.udidForAmazonaPart3 = Global.udidForAmazonaPart4 = 0;
                AnalyticsManager.instance.CalculateTrackerID();
            }
            // Without a UDID argument nothing is recalculated; the current id and parts are only
            // printed.
            Console.WriteLine($"  udid {SystemInfo.deviceUniqueIdentifier}: {Global.udidForAmazonaPart1} | {Global.udidForAmazonaPart2} | {Global.udidForAmazonaPart3} | {Global.udidForAmazonaPart4}");
        });
        Add("analytics-language", "analytics-language LANG: set the device language (a SystemLanguage name) and run ResettingLanguage", a =>
        {
            // The language name must match a SystemLanguage member exactly, for example "French";
            // "french" throws.
            Application.systemLanguage = Enum.Parse<SystemLanguage>(a[0]);
            AnalyticsManager.instance.ResettingLanguage();
            Console.WriteLine($"  Localization.language={Localization.language} languageSelected={SettingScript.languageSelected} oldLanguageSelected={Global.oldLanguageSelected}");
        });
        Add("analytics-mail", "hand the analytics CSV to the Android side for mailing (MailTo)", a =>
        {
            AnalyticsManager.instance.MailTo();
            // Last() throws if no Android call has been recorded yet.
            Console.WriteLine($"  android: {AndroidDevice.Calls.Last()}");
        });
        Add("push-subscribe", "push-subscribe TOPIC: join a push topic (sent once Firebase has started: run tick first)", a =>
        {
            // PrintTopics also shows the Firebase ready flag, because a subscription only reaches
            // Firebase once it has started.
            TopicNotificationSystem.Subscribe(a[0]);
            PrintTopics();
        });
        Add("push-unsubscribe", "push-unsubscribe TOPIC...: leave push topics", a =>
        {
            // Every argument is passed, so several topics can be left in one command.
            TopicNotificationSystem.Unsubscribe(a);
            PrintTopics();
        });
    }

    static void PrintTopics()
    {
        Console.WriteLine($"  firebase ready={FirebaseAnalyticsEvents.isFirebaseInitialized} topics: {string.Join(" ", FirebaseMessaging.Topics.DefaultIfEmpty("(none)"))}");
    }
}
