// Android bridge (AndroidNative), the DravaRio SDK helpers and the Game Center reporter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DravaRio;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class AndroidTests
{
    /// <summary>
    /// The language lives in three statics, and the tests always set all of them together.
    /// </summary>
    static void SetLanguage(string name, Languages language)
    {
        Global.oldLanguageSelected = Localization.language = name;
        SettingScript.languageSelected = language;
    }

    [Fact]
    public void AccountCheckOpensNothingAndReferrerGivesSourceAndMediumOrNull()
    {
        Scene.Load();
        AndroidDevice.Calls.Clear();
        // The check makes exactly one bridge call, hasDeviceGoogleAccount, and opens nothing else.
        Assert.True(AndroidNative.instance.IsGoogleAccountAdded());
        Assert.EndsWith(".AndroidNative.hasDeviceGoogleAccount()", Assert.Single(AndroidDevice.Calls));
        // The referrer's utm_source and utm_medium become acquisitionSource and medium.
        AndroidDevice.ReferrerData = "utm_source=google-play&utm_medium=organic";
        AndroidNative.instance.SendReferrerData();
        Assert.Equal(("google-play", "organic"), (AndroidNative.instance.acquisitionSource, AndroidNative.instance.medium));
        // An empty referrer gives the text "null" in both fields, not a null reference.
        AndroidDevice.ReferrerData = "";
        AndroidNative.instance.SendReferrerData();
        Assert.Equal(("null", "null"), (AndroidNative.instance.acquisitionSource, AndroidNative.instance.medium));
    }

    [Fact]
    public void NotificationIsLocalisedAndItsIdOffsetByLanguage()
    {
        Scene.Load();
        try
        {
            SetLanguage("English", Languages.ENGLISH);
            // In English, the title and message are localised (loading becomes Loading) and the id
            // 5 is sent as 65. The call just before setNotification cancels all notifications.
            AndroidNative.instance.SendNotification("game", "loading", "loading", 60, 5, "com.unity3d.player.UnityPlayerActivity", "icon", "small", "", "", true);
            Assert.EndsWith(".NotificationHandler.cancelAllNotification()", AndroidDevice.Calls[^2]);
            Assert.Contains("setNotification(game, Loading, Loading, 60, 65, ", AndroidDevice.Calls[^1]);
            // In Arabic, the same call sends localised text and keeps the id at 5.
            SetLanguage("Arabic", Languages.ARABIC);
            AndroidNative.instance.SendNotification("game", "loading", "loading", 60, 5, "com.unity3d.player.UnityPlayerActivity", "icon", "small", "", "", true);
            Assert.Contains("(game, جار التحميل, جار التحميل, 60, 5, ", AndroidDevice.Calls[^1]);
        }
        finally { SetLanguage("English", Languages.ENGLISH); }
    }

    [Fact]
    public void ConfigKeyFillsTheFieldsAndABadKeyLeavesThem()
    {
        Scene.Load();
        // The config key is this JSON in Base64. tp_api_key, attribution.adjust_android.app_token
        // and crm.swrve.sandbox.app_id.android feed TpApiKey, AdjustAppToken and SwrveAppId, and
        // the last is parsed from the string 42 to an int.
        string json = "{\"tp_api_key\":\"tp-123\",\"attribution\":{\"adjust_android\":{\"app_token\":\"adj\"}},\"crm\":{\"swrve\":{\"sandbox\":{\"app_id\":{\"android\":\"42\"}}}}}";
        var config = new DravaRioSDKConfig();
        // A new config is not valid until a key has been parsed.
        Assert.False(config.IsValid);
        config.InitFromConfigKeyString(new GameConfigInfo { gameName = "the game", configKey = Convert.ToBase64String(Encoding.UTF8.GetBytes(json)) });
        Assert.True(config.IsValid);
        Assert.Equal(("tp-123", "adj", 42, "the game"), (config.TpApiKey, config.AdjustAppToken, config.SwrveAppId, config.TpGameName));
        // A key that is not Base64 JSON logs the failure. TpApiKey and even the game name keep the
        // values from the first key, so the new gameName is not applied.
        config.InitFromConfigKeyString(new GameConfigInfo { gameName = "other", configKey = "not-a-key" });
        Assert.Contains(EngineHost.Log, l => l.Contains("ConfigKey parsing failed"));
        Assert.Equal(("tp-123", "the game"), (config.TpApiKey, config.TpGameName));
    }

    [Fact]
    public void GzipRoundTripsAndIsDetected()
    {
        // Compress output is recognised as gzip while plain encoded text is not, and decompressing
        // returns the original string.
        byte[] zipped = TPGZipUtil.Compress("hello hello hello");
        Assert.True(TPGZipUtil.BufferIsGZipped(zipped));
        Assert.False(TPGZipUtil.BufferIsGZipped(TPGZipUtil.EncodeString("hello")));
        Assert.Equal("hello hello hello", TPGZipUtil.DecompressAndDecode(zipped));
    }

    [Fact]
    public void MergeKeepsKeysAlreadyThere()
    {
        var source = new Dictionary<string, int> { ["a"] = 1 };
        // Merge keeps a at the receiver's value 1 and adds b from the second dictionary. It
        // returns a new dictionary, so source still holds one entry.
        var merged = source.Merge(new Dictionary<string, int> { ["a"] = 2, ["b"] = 3 }, null);
        Assert.Equal(new Dictionary<string, int> { ["a"] = 1, ["b"] = 3 }, merged);
        Assert.Single(source);
    }

    [Fact]
    public void AchievementProgressReachesSocial()
    {
        // The Social stub records progress as id=value, and 50f arrives there printed as 50.
        GKAchievementReporter.ReportAchievement("ach_first_dish", 50f, true);
        Assert.Equal("ach_first_dish=50", Social.Reports.Last());
    }
}
