// Commands for the Android bridge, DravaRio helper and Game Center reporter jobs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DravaRio;
using UnityEngine;
using UnityEngine.SocialPlatforms;

static partial class Program
{
    // Runs one step and prints each Java call and log line it made.
    static void Java(Action run)
    {
        // The counts are taken before run, so Skip prints only the Java calls and log lines that
        // this step added.
        int calls = AndroidDevice.Calls.Count, logs = EngineHost.Log.Count;
        run();
        foreach (string call in AndroidDevice.Calls.Skip(calls)) Console.WriteLine($"  java: {call}");
        // Continuation lines are indented by 7 spaces, the width of "  log: ", so a multi-line log
        // entry stays aligned under its first line.
        foreach (string line in EngineHost.Log.Skip(logs)) Console.WriteLine($"  log: {line.Replace("\n", "\n       ")}");
    }

    // Sets the language the way the game's language reset does.
    static void SetLanguage(string name)
    {
        // Both string settings get the name exactly as typed, but the enum is parsed ignoring
        // case. For example, "arabic" sets Languages.Arabic while the strings keep "arabic".
        Global.oldLanguageSelected = Localization.language = name;
        SettingScript.languageSelected = Enum.Parse<Languages>(name, true);
    }

    /// <summary>
    /// Parses "a=1,b=2" into {a:1, b:2}. Empty entries from doubled commas are skipped, a part
    /// without '=' throws at p[1], and a repeated key throws in ToDictionary.
    /// </summary>
    static Dictionary<string, string> Pairs(string text) =>
        text.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);

    /// <summary>
    /// Formats a dictionary as {a:1, b:2}, in the dictionary's own enumeration order.
    /// </summary>
    static string Show(Dictionary<string, string> d) => "{" + string.Join(", ", d.Select(kv => kv.Key + ":" + kv.Value)) + "}";

    // The SDK config the dravario-key commands fill, kept across commands as the asset would be.
    static readonly DravaRioSDKConfig SdkConfig = new DravaRioSDKConfig();

    static void RegisterAndroid()
    {
        Add("android-referrer", "android-referrer [utm_source=x&utm_medium=y]: install referrer into acquisitionSource / medium", a =>
        {
            // The arguments are joined again with spaces, so running the command with no arguments
            // gives an empty referrer string.
            AndroidDevice.ReferrerData = string.Join(" ", a);
            Java(AndroidNative.instance.SendReferrerData);
            Console.WriteLine($"  acquisitionSource: {AndroidNative.instance.acquisitionSource}, medium: {AndroidNative.instance.medium}");
        });
        Add("android-lang", "android-lang English|Arabic|...: the language toasts and notifications use", a => SetLanguage(a[0]));
        Add("android-toast", "android-toast [long] TEXT: show a toast", a =>
        {
            // "long" counts as a flag only when text follows it; "android-toast long" alone shows
            // the word "long" as a short toast. ShowToast's second argument is true for a short
            // toast.
            bool isLong = a.Length > 1 && a[0] == "long";
            Java(() => AndroidNative.instance.ShowToast(string.Join(" ", a.Skip(isLong ? 1 : 0)), !isLong));
        });
        Add("android-toast-cancel", "cancel the last toast", a => Java(AndroidNative.instance.CancelToast));
        Add("android-notify", "android-notify ID SECONDS TITLEKEY MESSAGEKEY: schedule a localised notification", a =>
            Java(() => AndroidNative.instance.SendNotification("game", a[2], a[3], int.Parse(a[1]), int.Parse(a[0]), "com.unity3d.player.UnityPlayerActivity", "app_icon", "small_icon", "", "", true)));
        Add("android-notify-cancel", "android-notify-cancel [ID]: cancel one pending notification, or all", a =>
            Java(() => { if (a.Length > 0) AndroidNative.instance.CancelPendingNotification(int.Parse(a[0])); else AndroidNative.instance.CancelAllNotification(); }));
        Add("android-notify-id", "the notification id the Java side hands out", a =>
            Java(() => Console.WriteLine($"  id: {AndroidNative.instance.GetNotificationID()}")));
        Add("android-share", "android-share TEXT: share text, then an image of it, through the Java side", a => Java(() =>
        {
            AndroidNative.instance.ShareText("The game", string.Join(" ", a), "Share");
            AndroidNative.instance.ShareImage("The game", string.Join(" ", a), Path.Combine(Application.persistentDataPath, "share.png"), "Share");
        }));
        Add("android-mail", "android-mail TO FILE: mail an analytics file", a => Java(() => AndroidNative.instance.SendAnalytics(a[0], a[1])));
        Add("android-gallery", "open the device gallery", a => Java(AndroidNative.instance.OpenGallery));
        Add("android-account", "android-account [yes|no]: whether a Google account is on the device", a =>
        {
            // Any value other than "yes" sets false, and with no argument the current setting is
            // kept before the query.
            if (a.Length > 0) AndroidDevice.HasGoogleAccount = a[0] == "yes";
            Java(() => Console.WriteLine($"  google account: {AndroidNative.instance.IsGoogleAccountAdded()}"));
        });

        Add("dravario-key", "dravario-key KEY: fill the SDK config from a Base64 JSON config key (a bad key leaves it as it was)", a =>
        {
            // Parsing and the IsValid check are wrapped separately, so the Java calls and logs of
            // each step are printed under their own step. SdkConfig is static, so the result
            // carries over to later commands.
            Java(() => SdkConfig.InitFromConfigKeyString(new GameConfigInfo { gameName = "the game", gameId = "1", gameIdAbbr = "tg", systemId = "android", configKey = a[0] }));
            Java(() => Console.WriteLine($"  valid: {SdkConfig.IsValid}"));
            // The config's multi-line ToString is indented to match the rest of the output.
            Console.WriteLine("  " + SdkConfig.ToString().Replace("\n", "\n  "));
        });
        Add("dravario-load", "the SDK config asset from Resources", a =>
            Console.WriteLine($"  {DravaRioSDKConfig.LoadFromResources()?.ToString() ?? "no DravaRioSDKConfig asset in Resources"}"));
        Add("gzip", "gzip TEXT: compress, check the gzip header, decompress", a =>
        {
            // The file copy lets FileIsGZipped be checked from disk. Localization.csv is a
            // plain-text file for contrast, and the first two bytes print as hex, such as "1F-8B",
            // the gzip magic number.
            byte[] zipped = TPGZipUtil.Compress(string.Join(" ", a));
            string file = Path.Combine(Application.persistentDataPath, "gzip-test.gz");
            File.WriteAllBytes(file, zipped);
            Console.WriteLine($"  {zipped.Length} bytes, starts {BitConverter.ToString(zipped, 0, 2)}; gzipped: {TPGZipUtil.BufferIsGZipped(zipped)}, file: {TPGZipUtil.FileIsGZipped(file)}, text: {TPGZipUtil.FileIsGZipped(Path.Combine(EngineHost.ResourcesPath, "Localization.csv"))}");
            Console.WriteLine($"  back: {TPGZipUtil.DecompressAndDecode(zipped)}");
        });
        Add("tputils-merge", "tputils-merge a=1,b=2 a=9,c=3 ...: merge dictionaries (keys already there win)", a =>
        {
            var source = Pairs(a[0]);
            // The first argument becomes the source; each further argument becomes one dictionary,
            // passed to Merge in the order given. Copy is printed first, before the merge runs.
            Console.WriteLine($"  copy: {Show(source.Copy())}; merged: {Show(source.Merge(a.Skip(1).Select(Pairs).ToArray()))}");
        });
        Add("tputils-token", "tputils-token TEXT: the push token string of TEXT's bytes, and the epoch time", a =>
            Console.WriteLine($"  token: {TPUtils.IosBytePushTokenToString(Encoding.UTF8.GetBytes(string.Join(" ", a)))}; epoch: {TPUtils.GetCurrentEpocTime():F0}"));
        Add("tp-native", "the app and device details the SDK reads on Android", a => Java(() =>
            Console.WriteLine($"  android id: {NativeUtils.GetAndroidID()}, version: {NativeUtils.GetAppVersion()} ({NativeUtils.GetAppBuildNumber()}), bundle: {NativeUtils.GetBundleId()}, GAID: {NativeUtils.GetGoogleAdvertisingIdSynchronous()}\n  device: {NativeUtils.GetCompleteAndroidDeviceInfo()}")));
        Add("tp-notify", "tp-notify SECONDS TITLE: schedule a local notification, then cancel it by its id", a => Java(() =>
        {
            // SECONDS is the first argument and the title is everything after it. The returned id
            // is used at once to cancel, so the notification is scheduled and removed in one step.
            int id = NativeUtils.ScheduleLocalNotification(string.Join(" ", a.Skip(1)), "Come back to the kitchen", int.Parse(a[0]));
            Console.WriteLine($"  id: {id}");
            NativeUtils.CancelLocalNotification(id);
        }));
        Add("tp-alert", "tp-alert TITLE: show a native yes/no alert", a =>
            Java(() => NativeUtils.ShowNativeAlert(new DialogConfig(string.Join(" ", a), "Are you sure?", "Yes", "No"))));
        Add("tp-push", "tp-push SENDERID: register for push with an icon and a sound", a => Java(() =>
        {
            NativeUtils.SetCustomPushNotificationIconResource("app_icon");
            NativeUtils.SetCustomPushNotificationSoundResource("bell");
            NativeUtils.RegisterWithGcm(a[0]);
        }));
        Add("gk-report", "gk-report ID PERCENT: report achievement progress to Social", a =>
        {
            // float.Parse uses the current culture, so a decimal comma or point must match it.
            // Social.Reports.Last() throws if nothing was reported.
            GKAchievementReporter.ReportAchievement(a[0], float.Parse(a[1]), true);
            Console.WriteLine($"  Social received: {Social.Reports.Last()}");
        });
    }
}
