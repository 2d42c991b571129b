// Analytics events to Facebook, Firebase and the local CSV; tracker id, language and push topics.
using System.IO;
using System.Linq;
using Firebase.Analytics;
using Firebase.Messaging;
using UnityEngine;
using Xunit;
using FB = Facebook.Unity.FB;
using Event = AnalyticsManager.AnalyticsEventName;

public class AnalyticsTests
{
    /// <summary>
    /// Resets the scene and every recorder. Firebase starts uninitialised, so a test can check what
    /// is dropped before it is ready, while Facebook counts as initialised from the start.
    /// </summary>
    static AnalyticsManager Init()
    {
        Scene.Load();
        FirebaseAnalyticsEvents.isFirebaseInitialized = false;
        FB.IsInitialized = true;
        FB.Events.Clear();
        FirebaseAnalytics.Events.Clear();
        FirebaseMessaging.Topics.Clear();
        return AnalyticsManager.instance;
    }

    [Fact]
    public void SegEventReachesFacebookWithItsParametersAndTheLevelClamped()
    {
        // A level of 99 is reported as content_level_number=40, and only this one Seg event
        // reaches Facebook.
        Global.levelNoForAnalytics = 99;
        Init().SendAnalyticsEvent(Event.Seg_PC_Click);
        string sent = Assert.Single(FB.Events);
        Assert.StartsWith("Seg_PC_Click(udid=" + SystemInfo.deviceUniqueIdentifier + ",", sent);
        Assert.Contains(",content_level_number=40,", sent);
        Assert.EndsWith(",custom_attrib_4=null)", sent);
    }

    [Fact]
    public void FirebaseGetsEventsOnceInitialisedAndFacebookOnlySegEvents()
    {
        var analytics = Init();
        Global.levelNoForAnalytics = 0;
        analytics.SendAnalyticsEvent(Event.app_launch);
        // The event sent before any tick does not reach Firebase and is not replayed later. After
        // one tick Firebase is ready, and only the second app_launch is recorded.
        Assert.Empty(FirebaseAnalytics.Events);
        EngineHost.Tick();
        analytics.SendAnalyticsEvent(Event.app_launch);
        // A level of 0 is reported as content_level_number=1, and player_level carries
        // PlayerExperience.PL.
        Assert.Equal("app_launch(content_city_number=0,content_level_number=1,player_level=" + PlayerExperience.PL + ")", Assert.Single(FirebaseAnalytics.Events));
        // app_launch is not a Seg event, so Facebook gets nothing.
        Assert.Empty(FB.Events);
    }

    [Fact]
    public void EventIsWrittenToTheCsvThatMailToHandsOn()
    {
        var analytics = Init();
        // Deleting the CSV first makes the single-row check hold. The file is read back through
        // pathformail, the path MailTo later passes to the mail call.
        File.Delete(Path.Combine(Application.persistentDataPath, "Saved_data.csv"));
        analytics.SendAnalyticsEvent(Event.level_attempt);
        string row = Assert.Single(File.ReadAllLines(AnalyticsManager.pathformail));
        Assert.StartsWith("level_attempt," + SystemInfo.deviceUniqueIdentifier + "," + Global.cityID + ",", row);
        // The row starts with the event name, the device id and the city id, and ends with the
        // LevelCleared column.
        Assert.EndsWith(",LevelCleared,", row);
        analytics.MailTo();
        // MailTo goes through the Android bridge. Its last recorded call is sendMail with the
        // subject, the recipient, LDData and the CSV path.
        Assert.EndsWith(".sendMail(Subject to send, qa.tester@studio.example, LDData, " + AnalyticsManager.pathformail + ")", AndroidDevice.Calls.Last());
    }

    [Fact]
    public void TrackerIdSplitsTheDeviceIdDigitsIntoEights()
    {
        // The parts are zeroed and the device id is set before Init, which derives the parts from
        // that id.
        Global.udidForAmazonaPart1 = Global.udidForAmazonaPart2 = Global.udidForAmazonaPart3 = Global.udidForAmazonaPart4 = 0;
        SystemInfo.deviceUniqueIdentifier = "3f2a9c41d87b4e06a15c0b9e72d4f813";
        Init();
        // Only the decimal digits of the id count. 3f2a9c41d87b4e06a15c0b9e72d4f813 gives
        // 32941874061509724813, which is cut into 32941874, 06150972 (stored as 6150972) and 4813.
        // Nothing is left for the fourth part, so it stays 0.
        Assert.Equal(new double[] { 32941874, 6150972, 4813, 0 },
            new[] { Global.udidForAmazonaPart1, Global.udidForAmazonaPart2, Global.udidForAmazonaPart3, Global.udidForAmazonaPart4 });
    }

    [Fact]
    public void DeviceLanguageSetsTheGameLanguage()
    {
        Application.systemLanguage = SystemLanguage.ChineseTraditional;
        // With no earlier system language stored, Init applies the device language, and
        // ChineseTraditional becomes Chinese.
        Global.SystemOldlanguage = null;
        try
        {
            Init();
            Assert.Equal("Chinese", Localization.language);
            Assert.Equal(Languages.CHINESE, SettingScript.languageSelected);
        }
        finally
        {
            // The language settings are static, so they are put back to English even when an
            // assertion fails, which keeps later tests unaffected.
            Application.systemLanguage = SystemLanguage.English;
            Localization.language = Global.oldLanguageSelected = "English";
            SettingScript.languageSelected = Languages.ENGLISH;
        }
    }

    [Fact]
    public void TopicSubscribeWaitsForFirebase()
    {
        Init();
        TopicNotificationSystem.Subscribe(TopicNotificationSystem.Age0);
        // A subscription made before Firebase is ready is dropped rather than queued. That is why
        // the call is repeated after the tick, and why only one topic appears.
        Assert.Empty(FirebaseMessaging.Topics);
        EngineHost.Tick();
        TopicNotificationSystem.Subscribe(TopicNotificationSystem.Age0);
        // Age0 stands for the topic age_d0, and Unsubscribe removes it again.
        Assert.Equal(new[] { "age_d0" }, FirebaseMessaging.Topics);
        TopicNotificationSystem.Unsubscribe(TopicNotificationSystem.Age0);
        Assert.Empty(FirebaseMessaging.Topics);
    }
}
