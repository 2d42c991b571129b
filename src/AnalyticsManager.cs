#define DEBUG_ALL

using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;
using System;
using Facebook.Unity;

#if ENABLE_ANALYTICS && UNITY_ANDROID
using Amazon.CognitoIdentity;
using Amazon.MobileAnalytics;
#endif


/*
 * Declares the AnalyticsManager component's shared switches for three analytics backends and the
 * set of event names it can report. Events are passed around as AnalyticsEventName values; for
 * example, AnimationEvents.LoadCityForDemoLevel sends ftue_l1_level_start through
 * AnalyticsManager.instance.SendAnalyticsEvent. The enum groups several kinds of events: tutorial
 * steps for the first two levels, screen views, logins and invites, and segment markers. It also
 * covers purchase and verification outcomes, engagement steps, and party bus and periodic offer
 * events.
 */
public partial class AnalyticsManager : MonoBehaviour {

	string[] totalLanguages = new string[]
	{
		"English", "Chinese",  "German", "Spanish",
		"French",  "Indonesian", "Italian", "Japanese",
		"Korean",  "Portuguese", "Russian","Arabic" 			
	};

	int attemptCount {
		get {
			if (Global.isChallangeUnlocked [Global.cityID] && Global.isChallengeEnabled [Global.cityID] && (!CitySelectionState.isPlayButtonClicked) ) {
				return Global.levelAttemptCountPerCity [Global.cityID] [GameManager.challangeLevelNumber - (Global.cityID * Global.totalChallengeLevelsPerCity [Global.cityID])];
			} else {
				return Global.levelAttemptCountPerCity [Global.cityID] [GameManager.levelNumber - (Global.cityID * Global.totalLevelsPerCity [Global.cityID])];
			}
		}
	}

	/// The result of a level attempt: <c>LevelCleared</c> if the player passed the level,
	/// <c>LevelFailed</c> if the failed level's result screen is showing, and
	/// <c>LevelAbandoned</c> if the level was marked failed while any other state is showing.
	string attemptResult {
		get {
			if (MenuSystem.instance.GetComponent<LevelResultState> ().isLevelFailed) {
				return (MenuSystem.instance.CurrentStateID == StateID.LevelResultState) ? "LevelFailed" : "LevelAbandoned";
			} else {
				return "LevelCleared";
			}
		}
	}

	public static bool enableFlurryAnalytics = false,enableAppsflyerAnalytics = false;
	public static int cityIdForChallengeBoughtIn;

	// static singleton
	public static AnalyticsManager instance;

	[HideInInspector]
	public string eventFired;
	Dictionary<string,string> paramDict = new Dictionary<string, string>();
	Dictionary<string,string> paramDictFlurry = new Dictionary<string, string>();
	Dictionary<string,object> paramForFB = new Dictionary<string, object>();

	//============================================================================== Amazon Part
	#if ENABLE_ANALYTICS && UNITY_ANDROID
	MobileAnalyticsManager.CustomEvent[] customEvent = new MobileAnalyticsManager.CustomEvent[171];
	#endif
	//============================================================================== CSV File Part
	private string filePath = "/Saved_data.csv";
	private string delimiter = ",";
	//==============================================================================
	void Awake() {
		if (AnalyticsManager.instance == null) {
			AnalyticsManager.instance = this;
			DontDestroyOnLoad (this);
			ResettingLanguage ();
		}
		CalculateTrackerID ();
	}

	public void SendAnalyticsEvent(AnalyticsEventName eventName) {

		if (Global.levelNoForAnalytics > 40) {
			Global.levelNoForAnalytics = 40;
		}

		if (Global.levelNoForAnalytics <= 0) {
			Global.levelNoForAnalytics = 1;
		}

		if (Global.levelNumber <= 0) {
			Global.levelNumber = 1;
		}

		if(Global.levelNumber > 40){
		Global.levelNumber = 40;
		}

		InAppPurchaseScript.productSKU = InAppPurchaseScript.productSKU == null ? "null" : InAppPurchaseScript.productSKU;
		Global.IAPCurrencyCode = Global.IAPCurrencyCode == null ? "null" : Global.IAPCurrencyCode;
		
		FacebookAnalytics.deviceModel = SystemInfo.deviceModel;
		
		SendAnalyticsEventForAmazon (eventName);

		SendAnalyticsEventForFacebook (eventName);
		SendFirebaseEvent (eventName);
	}

	//METHOD RECORDS THE EVENT FOR AMAZON IN THE LOCAL CSV (THE AMAZON SDK ITSELF IS OFF)
	public void SendAnalyticsEventForAmazon(AnalyticsEventName eventName) {
		if (!enableAmazonAnalytics)
			return;

		eventFired = eventName.ToString ();
		paramDict.Clear ();
		paramDict.Add ("udid", SystemInfo.deviceUniqueIdentifier);
		paramDict.Add ("content_city_number", Global.cityID.ToString ());
		paramDict.Add ("content_level_number", Global.levelNoForAnalytics.ToString ());
		paramDict.Add ("player_level", PlayerExperience.PL.ToString ());
		paramDict.Add ("wallet_balance_gc", GameManager.TC.ToString ());
		paramDict.Add ("wallet_balance_pc", GameManager.TG.ToString ());
		paramDict.Add ("session_count", Global.SessionCount.ToString ());
		if (eventName == AnalyticsEventName.level_attempt || eventName == AnalyticsEventName.challenge_level_attempt) {
			paramDict.Add ("attempt_count", attemptCount.ToString ());
			paramDict.Add ("attempt_result", attemptResult);
		}
		localDBStringFormator (eventFired, string.Join (";", paramDict.Select (p => p.Key + ":" + p.Value).ToArray ()));
	}

	//METHOD SENDS ANALYTICS TO FIREBASE
	public void SendFirebaseEvent(AnalyticsEventName eventName) {
		if (enableFirebaseAnalytics && FirebaseAnalyticsEvents.isFirebaseInitialized) {
			Firebase.Analytics.FirebaseAnalytics.LogEvent (eventName.ToString (),
				new Firebase.Analytics.Parameter ("content_city_number", Global.cityID),
				new Firebase.Analytics.Parameter ("content_level_number", Global.levelNoForAnalytics),
				new Firebase.Analytics.Parameter ("player_level", PlayerExperience.PL));
		}
	}

	public void CalculateTrackerID() {

		if( Global.udidForAmazonaPart1 == 0 ){
			String deviceUniqueIdentifier = null;
			deviceUniqueIdentifier = new string( SystemInfo.deviceUniqueIdentifier.ToCharArray().Where (
				char.IsDigit ).ToArray () );

			int partLength = 8;
			int partCount = deviceUniqueIdentifier.Length / partLength;
			for(int i = 0; i < partCount ; i++ ) {
				int index = partLength *(i+1) + i ;
				if( index < deviceUniqueIdentifier.Length )
					deviceUniqueIdentifier = deviceUniqueIdentifier.Insert( index, "|");

			}
			string[] parts = deviceUniqueIdentifier.Split ('|');
			for( int i = 0; i < parts.Length; i++ ) {
				double value = Double.Parse( parts[i]);
				switch(i) {
				case 0:
					Global.udidForAmazonaPart1 = value;
					break;
				case 1:
					Global.udidForAmazonaPart2 = value;
					break;
				case 2:
					Global.udidForAmazonaPart3 = value;
					break;
				case 3:
					Global.udidForAmazonaPart4 = value;
					break;
				}
			}
		}
	}

	public void localDBStringFormator(string eventName, string s)
	{
		string[] localAnalayticsStringArray = new string[11];
		for (int i = 0; i < localAnalayticsStringArray.Length; i++) {
			localAnalayticsStringArray [i] = string.Empty;
		}
		localAnalayticsStringArray [0] = eventName;
		string[] PairArray = s.Split (';');
		for (int i = 0; i < PairArray.Length; i++) {
			localAnalayticsStringArray [i + 1] = PairArray [i].Split (':') [1];
		}
		Savecsv (localAnalayticsStringArray);
	}
	void Savecsv(string[] currentLine ) {

		if(File.Exists(Application.persistentDataPath + filePath)) {
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(string.Join(delimiter, currentLine));
			File.AppendAllText(Application.persistentDataPath + filePath, sb.ToString());
		} else {
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(string.Join(delimiter, currentLine));
			File.WriteAllText(Application.persistentDataPath + filePath, sb.ToString());
		}
		pathformail=Application.persistentDataPath + filePath;
	}
	public void MailTo()
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.solvalor.android.AndroidNative"); // instantiate the java class
		androidJavaClass.CallStatic("sendMail", new System.Object[] {"Subject to send", "qa.tester@studio.example", "LDData", pathformail}); // call the static java method directly
	}

	public void ResettingLanguage(){
		string LanguageGet = Application.systemLanguage.ToString ();
		if (LanguageGet != "English") {

			if (!(LanguageGet == Global.SystemOldlanguage && Global.SystemOldlanguage != null)) {
				Global.SystemOldlanguage = LanguageGet;
				if (totalLanguages.Contains (LanguageGet)) {
					Global.oldLanguageSelected = LanguageGet;
					Localization.language = LanguageGet;
				} else if (LanguageGet == SystemLanguage.ChineseSimplified.ToString () || LanguageGet == SystemLanguage.ChineseTraditional.ToString ()) {
					Global.oldLanguageSelected = "Chinese";
					Localization.language = "Chinese";
				} else if (LanguageGet == SystemLanguage.Arabic.ToString () || LanguageGet == "cibarA" || LanguageGet.Contains ("عربى")) {
					Global.oldLanguageSelected = "Arabic";
					Localization.language = "Arabic";
				} 

			}

			switch (Global.oldLanguageSelected) {
			case "English":
				SettingScript.languageSelected = Languages.ENGLISH;
				break;
			case "Chinese":
				SettingScript.languageSelected = Languages.CHINESE;
				break;
			case "German":
				SettingScript.languageSelected = Languages.GERMAN;
				break;
			case "Spanish":
				SettingScript.languageSelected = Languages.SPANISH;
				break;
			case "French":
				SettingScript.languageSelected = Languages.FRENCH;
				break;
			case "Indonesian":
				SettingScript.languageSelected = Languages.INDONESIAN;
				break;
			case "Italian":
				SettingScript.languageSelected = Languages.ITALIAN;
				break;
			case "Japanese":
				SettingScript.languageSelected = Languages.JAPANESE;
				break;
			case "Korean":
				SettingScript.languageSelected = Languages.KOREAN;
				break;
			case "Portuguese":
				SettingScript.languageSelected = Languages.PORTUGUESE;
				break;
			case "Russian":
				SettingScript.languageSelected = Languages.RUSSIAN;
				break;
			case "Arabic":
				SettingScript.languageSelected = Languages.ARABIC;
				break;
			default:
				break;
			};

			Global.setlanguageOnce = true;
		}
	}


    //METHOD SENDS ANALYTICS TO FACEBOOK
    public void SendAnalyticsEventForFacebook(AnalyticsEventName eventName)
    {
        #if DEBUG_ALL

        try
        {
			switch (eventName) {
				case AnalyticsEventName.Seg_PC_Click:
					string customMetricName_PCClick = "custom_metric_1";
					int count_PCClick = 0;
					string customMetricName_PCClick2 = "custom_metric_2";
					int count_PCClick2 = 0;
					string customMetricName_PCClick3 = "custom_metric_3";
					int count_PCClick3 = 0;
					string customMetricName_PCClick4 = "custom_metric_4";
					int count_PCClick4 = 0;
					string customAttribName_PCClick = "custom_attrib_1";
					string attrib_PCClick = "null";
					string customAttribName_PCClick2 = "custom_attrib_2";
					string attrib_PCClick2 = "null";
					string customAttribName_PCClick3 = "custom_attrib_3";
					string attrib_PCClick3 = "null";
					string customAttribName_PCClick4 = "custom_attrib_4";
					string attrib_PCClick4 = "null";

					paramForFB = new Dictionary<string, object>() {
						{"udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{"fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() },
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{"device_make", FacebookAnalytics.deviceModel},
						{customMetricName_PCClick,count_PCClick.ToString ()},
						{customMetricName_PCClick2,count_PCClick2.ToString ()},
						{customMetricName_PCClick3,count_PCClick3.ToString ()},
						{customMetricName_PCClick4,count_PCClick4.ToString ()},
						{customAttribName_PCClick,attrib_PCClick.ToString ()},
						{customAttribName_PCClick2,attrib_PCClick2.ToString ()},
						{customAttribName_PCClick3,attrib_PCClick3.ToString ()},
						{customAttribName_PCClick4,attrib_PCClick4.ToString ()}
					};
					break;
					
					
				case AnalyticsEventName.Seg_Call_Tech_Savvy_Friends_Click:
					string customMetricName_CTSFClick = "custom_metric_1";
					int count_CTSFClick = 0;
					string customMetricName_CTSFClick2 = "custom_metric_2";
					int count_CTSFClick2 = 0;
					string customMetricName_CTSFClick3 = "custom_metric_3";
					int count_CTSFClick3 = 0;
					string customMetricName_CTSFClick4 = "custom_metric_4";
					int count_CTSFClick4 = 0;
					string customAttribName_CTSFClick = "custom_attrib_1";
					string attrib_CTSFClick = "null";
					string customAttribName_CTSFClick2 = "custom_attrib_2";
					string attrib_CTSFClick2 = "null";
					string customAttribName_CTSFClick3 = "custom_attrib_3";
					string attrib_CTSFClick3 = "null";
					string customAttribName_CTSFClick4 = "custom_attrib_4";
					string attrib_CTSFClick4 = "null";

					paramForFB = new Dictionary<string, object>() {
						{"udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{"fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() },
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel },
						{ customMetricName_CTSFClick,count_CTSFClick.ToString ()},
						{ customMetricName_CTSFClick2,count_CTSFClick2.ToString ()},
						{ customMetricName_CTSFClick3,count_CTSFClick3.ToString ()},
						{ customMetricName_CTSFClick4,count_CTSFClick4.ToString ()},
						{ customAttribName_CTSFClick, attrib_CTSFClick.ToString () },
						{ customAttribName_CTSFClick2,attrib_CTSFClick2.ToString ()},
						{ customAttribName_CTSFClick3,attrib_CTSFClick3.ToString ()},
						{ customAttribName_CTSFClick4,attrib_CTSFClick4.ToString ()}
					};
					break;
				
				case AnalyticsEventName.Seg_PC_Spent:
					string customMetricName_PCSpent = "custom_metric_1";
					int count_PCSpent = 0;
					string customMetricName_PCSpent2 = "custom_metric_2";
					int count_PCSpent2 = 0;
					string customMetricName_PCSpent3 = "custom_metric_3";
					int count_PCSpent3 = 0;
					string customMetricName_PCSpent4 = "custom_metric_4";
					int count_PCSpent4 = 0;
					string customAttribName_PCSpent = "custom_attrib_1";
					string attrib_PCSpent = "null";
					string customAttribName_PCSpent2 = "custom_attrib_2";
					string attrib_PCSpent2 = "null";
					string customAttribName_PCSpent3 = "custom_attrib_3";
					string attrib_PCSpent3 = "null";
					string customAttribName_PCSpent4 = "custom_attrib_4";
					string attrib_PCSpent4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() }, 
						{ "monetized_pc", Global.monetizedPCCollection.ToString() },
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_PCSpent,count_PCSpent.ToString ()},
						{ customMetricName_PCSpent2,count_PCSpent2.ToString ()},
						{ customMetricName_PCSpent3,count_PCSpent3.ToString ()},
						{ customMetricName_PCSpent4,count_PCSpent4.ToString ()},
						{ customAttribName_PCSpent, attrib_PCSpent.ToString () },
						{ customAttribName_PCSpent2,attrib_PCSpent2.ToString ()},
						{ customAttribName_PCSpent3,attrib_PCSpent3.ToString ()},
						{ customAttribName_PCSpent4,attrib_PCSpent4.ToString ()}
					};
					break;
					
				case AnalyticsEventName.Seg_Max_Time_Booster_Collection:
					string customMetricName_MaxTim8eB = "custom_metric_1";
					int count_MaxTime8B = 0;
					string customMetricName_MaxTime8B2 = "custom_metric_2";
					int count_MaxTime8B2 = 0;
					string customMetricName_MaxTime8B3 = "custom_metric_3";
					int count_MaxTime8B3 = 0;
					string customMetricName_MaxTime8B4 = "custom_metric_4";
					int count_MaxTime8B4 = 0;
					string customAttribName_MaxTime8B = "custom_attrib_1";
					string attrib_MaxTime8B = "null";
					string customAttribName_MaxTime8B2 = "custom_attrib_2";
					string attrib_MaxTime8B2 = "null";
					string customAttribName_MaxTime8B3 = "custom_attrib_3";
					string attrib_MaxTime8B3 = "null";
					string customAttribName_MaxTime8B4 = "custom_attrib_4";
					string attrib_MaxTime8B4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() },
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_MaxTim8eB,count_MaxTime8B.ToString ()},
						{ customMetricName_MaxTime8B2,count_MaxTime8B2.ToString ()},
						{ customMetricName_MaxTime8B3,count_MaxTime8B3.ToString ()},
						{ customMetricName_MaxTime8B4,count_MaxTime8B4.ToString ()},
						{ customAttribName_MaxTime8B, attrib_MaxTime8B.ToString () },
						{ customAttribName_MaxTime8B2,attrib_MaxTime8B2.ToString ()},
						{ customAttribName_MaxTime8B3,attrib_MaxTime8B3.ToString ()},
						{ customAttribName_MaxTime8B4,attrib_MaxTime8B4.ToString ()}
					};
					break;
				
				case AnalyticsEventName.Seg_Max_Dd_Booster_Collection:
					string customMetricName_MaxDDB = "custom_metric_1";
					int count_MaxDDB = 0;
					string customMetricName_MaxDDB2 = "custom_metric_2";
					int count_MaxDDB2 = 0;
					string customMetricName_MaxDDB3 = "custom_metric_3";
					int count_MaxDDB3 = 0;
					string customMetricName_MaxDDB4 = "custom_metric_4";
					int count_MaxDDB4 = 0;
					string customAttribName_MaxDDB = "custom_attrib_1";
					string attrib_MaxDDB = "null";
					string customAttribName_MaxDDB2 = "custom_attrib_2";
					string attrib_MaxDDB2 = "null";
					string customAttribName_MaxDDB3 = "custom_attrib_3";
					string attrib_MaxDDB3 = "null";
					string customAttribName_MaxDDB4 = "custom_attrib_4";
					string attrib_MaxDDB4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() }, 
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_MaxDDB,count_MaxDDB.ToString ()},
						{ customMetricName_MaxDDB2,count_MaxDDB2.ToString ()},
						{ customMetricName_MaxDDB3,count_MaxDDB3.ToString ()},
						{ customMetricName_MaxDDB4,count_MaxDDB4.ToString ()},
						{ customAttribName_MaxDDB, attrib_MaxDDB.ToString () },
						{ customAttribName_MaxDDB2,attrib_MaxDDB2.ToString ()},
						{ customAttribName_MaxDDB3,attrib_MaxDDB3.ToString ()},
						{ customAttribName_MaxDDB4,attrib_MaxDDB4.ToString ()}
					};
					break;
					
				case AnalyticsEventName.Seg_NC_Level_Load:
					string customMetricName_NCLoad = "custom_metric_1";
					int count_NCLoad = 0;
					string customMetricName_NCLoad2 = "custom_metric_2";
					int count_NCLoad2 = 0;
					string customMetricName_NCLoad3 = "custom_metric_3";
					int count_NCLoad3 = 0;
					string customMetricName_NCLoad4 = "custom_metric_4";
					int count_NCLoad4 = 0;
					string customAttribName_NCLoad = "custom_attrib_1";
					string attrib_NCLoad = "null";
					string customAttribName_NCLoad2 = "custom_attrib_2";
					string attrib_NCLoad2 = "null";
					string customAttribName_NCLoad3 = "custom_attrib_3";
					string attrib_NCLoad3 = "null";
					string customAttribName_NCLoad4 = "custom_attrib_4";
					string attrib_NCLoad4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() },
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_NCLoad,count_NCLoad.ToString ()},
						{ customMetricName_NCLoad2,count_NCLoad2.ToString ()},
						{ customMetricName_NCLoad3,count_NCLoad3.ToString ()},
						{ customMetricName_NCLoad4,count_NCLoad4.ToString ()},
						{ customAttribName_NCLoad, attrib_NCLoad.ToString () },
						{ customAttribName_NCLoad2,attrib_NCLoad2.ToString ()},
						{ customAttribName_NCLoad3,attrib_NCLoad3.ToString ()},
						{ customAttribName_NCLoad4,attrib_NCLoad4.ToString ()}
					};
					break;
					
				case AnalyticsEventName.Seg_Facebook_Friend_Invite_Click:
					string customMetricName_FFIClick = "custom_metric_1";
					int count_FFIClick = 0;
					string customMetricName_FFIClick2 = "custom_metric_2";
					int count_FFIClick2 = 0;
					string customMetricName_FFIClick3 = "custom_metric_3";
					int count_FFIClick3 = 0;
					string customMetricName_FFIClick4 = "custom_metric_4";
					int count_FFIClick4 = 0;
					string customAttribName_FFIClick = "custom_attrib_1";
					string attrib_FFIClick = "null";
					string customAttribName_FFIClick2 = "custom_attrib_2";
					string attrib_FFIClick2 = "null";
					string customAttribName_FFIClick3 = "custom_attrib_3";
					string attrib_FFIClick3 = "null";
					string customAttribName_FFIClick4 = "custom_attrib_4";
					string attrib_FFIClick4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() }, 
						{ "monetized_pc", Global.monetizedPCCollection.ToString() },
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_FFIClick,count_FFIClick.ToString ()},
						{ customMetricName_FFIClick2,count_FFIClick2.ToString ()},
						{ customMetricName_FFIClick3,count_FFIClick3.ToString ()},
						{ customMetricName_FFIClick4,count_FFIClick4.ToString ()},
						{ customAttribName_FFIClick, attrib_FFIClick.ToString () },
						{ customAttribName_FFIClick2,attrib_FFIClick2.ToString ()},
						{ customAttribName_FFIClick3,attrib_FFIClick3.ToString ()},
						{ customAttribName_FFIClick4,attrib_FFIClick4.ToString ()}
					};

					break;
					
				case AnalyticsEventName.Seg_Custom_Invite_Amt_Click:
					string customMetricName_CustInvAmt = "custom_metric_1";
					int count_CustInvAmt = 0;
					string customMetricName_CustInvAmt2 = "custom_metric_2";
					int count_CustInvAmt2 = 0;
					string customMetricName_CustInvAmt3 = "custom_metric_3";
					int count_CustInvAmt3 = 0;
					string customMetricName_CustInvAmt4 = "custom_metric_4";
					int count_CustInvAmt4 = 0;
					string customAttribName_CustInvAmt = "custom_attrib_1";
					string attrib_CustInvAmt = "null";
					string customAttribName_CustInvAmt2 = "custom_attrib_2";
					string attrib_CustInvAmt2 = "null";
					string customAttribName_CustInvAmt3 = "custom_attrib_3";
					string attrib_CustInvAmt3 = "null";
					string customAttribName_CustInvAmt4 = "custom_attrib_4";
					string attrib_CustInvAmt4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() },
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_CustInvAmt,count_CustInvAmt.ToString ()},
						{ customMetricName_CustInvAmt2,count_CustInvAmt2.ToString ()},
						{ customMetricName_CustInvAmt3,count_CustInvAmt3.ToString ()},
						{ customMetricName_CustInvAmt4,count_CustInvAmt4.ToString ()},
						{ customAttribName_CustInvAmt, attrib_CustInvAmt.ToString () },
						{ customAttribName_CustInvAmt2,attrib_CustInvAmt2.ToString ()},
						{ customAttribName_CustInvAmt3,attrib_CustInvAmt3.ToString ()},
						{ customAttribName_CustInvAmt4,attrib_CustInvAmt4.ToString ()}
					};

					break;
					
				case AnalyticsEventName.Seg_Rate_Game_Coins_Click:
					string customMetricName_RateCoins = "custom_metric_1";
					int count_RateCoins = 0;
					string customMetricName_RateCoins2 = "custom_metric_2";
					int count_RateCoins2 = 0;
					string customMetricName_RateCoins3 = "custom_metric_3";
					int count_RateCoins3 = 0;
					string customMetricName_RateCoins4 = "custom_metric_4";
					int count_RateCoins4 = 0;
					string customAttribName_RateCoins = "custom_attrib_1";
					string attrib_RateCoins = "null";
					string customAttribName_RateCoins2 = "custom_attrib_2";
					string attrib_RateCoins2 = "null";
					string customAttribName_RateCoins3 = "custom_attrib_3";
					string attrib_RateCoins3 = "null";
					string customAttribName_RateCoins4 = "custom_attrib_4";
					string attrib_RateCoins4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() },
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_RateCoins,count_RateCoins.ToString ()},
						{ customMetricName_RateCoins2,count_RateCoins2.ToString ()},
						{ customMetricName_RateCoins3,count_RateCoins3.ToString ()},
						{ customMetricName_RateCoins4,count_RateCoins4.ToString ()},
						{ customAttribName_RateCoins, attrib_RateCoins.ToString () },
						{ customAttribName_RateCoins2,attrib_RateCoins2.ToString ()},
						{ customAttribName_RateCoins3,attrib_RateCoins3.ToString ()},
						{ customAttribName_RateCoins4,attrib_RateCoins4.ToString ()}
					};

					break;
					
				case AnalyticsEventName.Seg_Mission_Reward_Coins_Click:
					string customMetricName_MissionCoins = "custom_metric_1";
					int count_MissionCoins = 0;
					string customMetricName_MissionCoins2 = "custom_metric_2";
					int count_MissionCoins2 = 0;
					string customMetricName_MissionCoins3 = "custom_metric_3";
					int count_MissionCoins3 = 0;
					string customMetricName_MissionCoins4 = "custom_metric_4";
					int count_MissionCoins4 = 0;
					string customAttribName_MissionCoins = "custom_attrib_1";
					string attrib_MissionCoins = "null";
					string customAttribName_MissionCoins2 = "custom_attrib_2";
					string attrib_MissionCoins2 = "null";
					string customAttribName_MissionCoins3 = "custom_attrib_3";
					string attrib_MissionCoins3 = "null";
					string customAttribName_MissionCoins4 = "custom_attrib_4";
					string attrib_MissionCoins4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() },
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_MissionCoins,count_MissionCoins.ToString ()},
						{ customMetricName_MissionCoins2,count_MissionCoins2.ToString ()},
						{ customMetricName_MissionCoins3,count_MissionCoins3.ToString ()},
						{ customMetricName_MissionCoins4,count_MissionCoins4.ToString ()},
						{ customAttribName_MissionCoins, attrib_MissionCoins.ToString () },
						{ customAttribName_MissionCoins2,attrib_MissionCoins2.ToString ()},
						{ customAttribName_MissionCoins3,attrib_MissionCoins3.ToString ()},
						{ customAttribName_MissionCoins4,attrib_MissionCoins4.ToString ()}
					};

					break;
					
				case AnalyticsEventName.Seg_Rate_Game_Diamonds_Click:
					string customMetricName_RateDiamonds = "custom_metric_1";
					int count_RateDiamonds = 0;
					string customMetricName_RateDiamonds2 = "custom_metric_2";
					int count_RateDiamonds2 = 0;
					string customMetricName_RateDiamonds3 = "custom_metric_3";
					int count_RateDiamonds3 = 0;
					string customMetricName_RateDiamonds4 = "custom_metric_4";
					int count_RateDiamonds4 = 0;
					string customAttribName_RateDiamonds = "custom_attrib_1";
					string attrib_RateDiamonds = "null";
					string customAttribName_RateDiamonds2 = "custom_attrib_2";
					string attrib_RateDiamonds2 = "null";
					string customAttribName_RateDiamonds3 = "custom_attrib_3";
					string attrib_RateDiamonds3 = "null";
					string customAttribName_RateDiamonds4 = "custom_attrib_4";
					string attrib_RateDiamonds4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() },
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_RateDiamonds,count_RateDiamonds.ToString ()},
						{ customMetricName_RateDiamonds2,count_RateDiamonds2.ToString ()},
						{ customMetricName_RateDiamonds3,count_RateDiamonds3.ToString ()},
						{ customMetricName_RateDiamonds4,count_RateDiamonds4.ToString ()},
						{ customAttribName_RateDiamonds, attrib_RateDiamonds.ToString () },
						{ customAttribName_RateDiamonds2,attrib_RateDiamonds2.ToString ()},
						{ customAttribName_RateDiamonds3,attrib_RateDiamonds3.ToString ()},
						{ customAttribName_RateDiamonds4,attrib_RateDiamonds4.ToString ()}
					};
					break;
					
				case AnalyticsEventName.Seg_Mission_Reward_Diamonds_Click:
					string customMetricName_MissionDiamonds = "custom_metric_1";
					int count_MissionDiamonds = 0;
					string customMetricName_MissionDiamonds2 = "custom_metric_2";
					int count_MissionDiamonds2 = 0;
					string customMetricName_MissionDiamonds3 = "custom_metric_3";
					int count_MissionDiamonds3 = 0;
					string customMetricName_MissionDiamonds4 = "custom_metric_4";
					int count_MissionDiamonds4 = 0;
					string customAttribName_MissionDiamonds = "custom_attrib_1";
					string attrib_MissionDiamonds = "null";
					string customAttribName_MissionDiamonds2 = "custom_attrib_2";
					string attrib_MissionDiamonds2 = "null";
					string customAttribName_MissionDiamonds3 = "custom_attrib_3";
					string attrib_MissionDiamonds3 = "null";
					string customAttribName_MissionDiamonds4 = "custom_attrib_4";
					string attrib_MissionDiamonds4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() }, 
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_MissionDiamonds,count_MissionDiamonds.ToString ()},
						{ customMetricName_MissionDiamonds2,count_MissionDiamonds2.ToString ()},
						{ customMetricName_MissionDiamonds3,count_MissionDiamonds3.ToString ()},
						{ customMetricName_MissionDiamonds4,count_MissionDiamonds4.ToString ()},
						{ customAttribName_MissionDiamonds, attrib_MissionDiamonds.ToString () },
						{ customAttribName_MissionDiamonds2,attrib_MissionDiamonds2.ToString ()},
						{ customAttribName_MissionDiamonds3,attrib_MissionDiamonds3.ToString ()},
						{ customAttribName_MissionDiamonds4,attrib_MissionDiamonds4.ToString ()}
					};
					break;
					
				case AnalyticsEventName.Seg_PC_Click_After_HF:
					string customMetricName_PCClickHF = "custom_metric_1";
					int count_PCClickHF = 0;
					string customMetricName_PCClickHF2 = "custom_metric_2";
					int count_PCClickHF2 = 0;
					string customMetricName_PCClickHF3 = "custom_metric_3";
					int count_PCClickHF3 = 0;
					string customMetricName_PCClickHF4 = "custom_metric_4";
					int count_PCClickHF4 = 0;
					string customAttribName_PCClickHF = "custom_attrib_1";
					string attrib_PCClickHF = "null";
					string customAttribName_PCClickHF2 = "custom_attrib_2";
					string attrib_PCClickHF2 = "null";
					string customAttribName_PCClickHF3 = "custom_attrib_3";
					string attrib_PCClickHF3 = "null";
					string customAttribName_PCClickHF4 = "custom_attrib_4";
					string attrib_PCClickHF4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() }, 
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_PCClickHF,count_PCClickHF.ToString ()},
						{ customMetricName_PCClickHF2,count_PCClickHF2.ToString ()},
						{ customMetricName_PCClickHF3,count_PCClickHF3.ToString ()},
						{ customMetricName_PCClickHF4,count_PCClickHF4.ToString ()},
						{ customAttribName_PCClickHF, attrib_PCClickHF.ToString () },
						{ customAttribName_PCClickHF2,attrib_PCClickHF2.ToString ()},
						{ customAttribName_PCClickHF3,attrib_PCClickHF3.ToString ()},
						{ customAttribName_PCClickHF4,attrib_PCClickHF4.ToString ()}
					};
					break;
					
				case AnalyticsEventName.Seg_GC_Collected_After_HF:
					string customMetricName_GCCollectedHF = "custom_metric_1";
					int count_GCCollectedHF = 0;
					string customMetricName_GCCollectedHF2 = "custom_metric_2";
					int count_GCCollectedHF2 = 0;
					string customMetricName_GCCollectedHF3 = "custom_metric_3";
					int count_GCCollectedHF3 = 0;
					string customMetricName_GCCollectedHF4 = "custom_metric_4";
					int count_GCCollectedHF4 = 0;
					string customAttribName_GCCollectedHF = "custom_attrib_1";
					string attrib_GCCollectedHF = "null";
					string customAttribName_GCCollectedHF2 = "custom_attrib_2";
					string attrib_GCCollectedHF2 = "null";
					string customAttribName_GCCollectedHF3 = "custom_attrib_3";
					string attrib_GCCollectedHF3 = "null";
					string customAttribName_GCCollectedHF4 = "custom_attrib_4";
					string attrib_GCCollectedHF4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() }, 
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_GCCollectedHF,count_GCCollectedHF.ToString ()},
						{ customMetricName_GCCollectedHF2,count_GCCollectedHF2.ToString ()},
						{ customMetricName_GCCollectedHF3,count_GCCollectedHF3.ToString ()},
						{ customMetricName_GCCollectedHF4,count_GCCollectedHF4.ToString ()},
						{ customAttribName_GCCollectedHF, attrib_GCCollectedHF.ToString () },
						{ customAttribName_GCCollectedHF2,attrib_GCCollectedHF2.ToString ()},
						{ customAttribName_GCCollectedHF3,attrib_GCCollectedHF3.ToString ()},
						{ customAttribName_GCCollectedHF4,attrib_GCCollectedHF4.ToString ()}
					};
					break;
					
				case AnalyticsEventName.Seg_Mission_Click:
					string customMetricName_Mission = "custom_metric_1";
					int count_Mission = 0;
					string customMetricName_Mission2 = "custom_metric_2";
					int count_Mission2 = 0;
					string customMetricName_Mission3 = "custom_metric_3";
					int count_Mission3 = 0;
					string customMetricName_Mission4 = "custom_metric_4";
					int count_Mission4 = 0;
					string customAttribName_Mission = "custom_attrib_1";
					string attrib_Mission = "null";
					string customAttribName_Mission2 = "custom_attrib_2";
					string attrib_Mission2 = "null";
					string customAttribName_Mission3 = "custom_attrib_3";
					string attrib_Mission3 = "null";
					string customAttribName_Mission4 = "custom_attrib_4";
					string attrib_Mission4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() }, 
						{ "monetized_pc", Global.monetizedPCCollection.ToString() },
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_Mission,count_Mission.ToString ()},
						{ customMetricName_Mission2,count_Mission2.ToString ()},
						{ customMetricName_Mission3,count_Mission3.ToString ()},
						{ customMetricName_Mission4,count_Mission4.ToString ()},
						{ customAttribName_Mission, attrib_Mission.ToString () },
						{ customAttribName_Mission2,attrib_Mission2.ToString ()},
						{ customAttribName_Mission3,attrib_Mission3.ToString ()},
						{ customAttribName_Mission4,attrib_Mission4.ToString ()}
					};
					break;
					
				case AnalyticsEventName.Seg_GCs_Spent_In_Shop_For_GC:
					string customMetricName_GCSpentGC = "custom_metric_1";
					int count_GCSpentGC = 0;
					string customMetricName_GCSpentGC2 = "custom_metric_2";
					int count_GCSpentGC2 = 0;
					string customMetricName_GCSpentGC3 = "custom_metric_3";
					int count_GCSpentGC3 = 0;
					string customMetricName_GCSpentGC4 = "custom_metric_4";
					int count_GCSpentGC4 = 0;
					string customAttribName_GCSpentGC = "custom_attrib_1";
					string attrib_GCSpentGC = "null";
					string customAttribName_GCSpentGC2 = "custom_attrib_2";
					string attrib_GCSpentGC2 = "null";
					string customAttribName_GCSpentGC3 = "custom_attrib_3";
					string attrib_GCSpentGC3 = "null";
					string customAttribName_GCSpentGC4 = "custom_attrib_4";
					string attrib_GCSpentGC4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() }, 
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_GCSpentGC,count_GCSpentGC.ToString ()},
						{ customMetricName_GCSpentGC2,count_GCSpentGC2.ToString ()},
						{ customMetricName_GCSpentGC3,count_GCSpentGC3.ToString ()},
						{ customMetricName_GCSpentGC4,count_GCSpentGC4.ToString ()},
						{ customAttribName_GCSpentGC, attrib_GCSpentGC.ToString () },
						{ customAttribName_GCSpentGC2,attrib_GCSpentGC2.ToString ()},
						{ customAttribName_GCSpentGC3,attrib_GCSpentGC3.ToString ()},
						{ customAttribName_GCSpentGC4,attrib_GCSpentGC4.ToString ()}
					};
					break;
					
				case AnalyticsEventName.Seg_GCs_Spent_In_Shop_For_PC:
					string customMetricName_GCSpentPC = "custom_metric_1";
					int count_GCSpentPC = 0;
					string customMetricName_GCSpentPC2 = "custom_metric_2";
					int count_GCSpentPC2 = 0;
					string customMetricName_GCSpentPC3 = "custom_metric_3";
					int count_GCSpentPC3 = 0;
					string customMetricName_GCSpentPC4 = "custom_metric_4";
					int count_GCSpentPC4 = 0;
					string customAttribName_GCSpentPC = "custom_attrib_1";
					string attrib_GCSpentPC = "null";
					string customAttribName_GCSpentPC2 = "custom_attrib_2";
					string attrib_GCSpentPC2 = "null";
					string customAttribName_GCSpentPC3 = "custom_attrib_3";
					string attrib_GCSpentPC3 = "null";
					string customAttribName_GCSpentPC4 = "custom_attrib_4";
					string attrib_GCSpentPC4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() }, 
						{ "monetized_pc", Global.monetizedPCCollection.ToString() },
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_GCSpentPC,count_GCSpentPC.ToString ()},
						{ customMetricName_GCSpentPC2,count_GCSpentPC2.ToString ()},
						{ customMetricName_GCSpentPC3,count_GCSpentPC3.ToString ()},
						{ customMetricName_GCSpentPC4,count_GCSpentPC4.ToString ()},
						{ customAttribName_GCSpentPC, attrib_GCSpentPC.ToString () },
						{ customAttribName_GCSpentPC2,attrib_GCSpentPC2.ToString ()},
						{ customAttribName_GCSpentPC3,attrib_GCSpentPC3.ToString ()},
						{ customAttribName_GCSpentPC4,attrib_GCSpentPC4.ToString ()}
					};
					break;
					
				case AnalyticsEventName.Seg_Smart_Save_Charts:
					string customMetricName_SmartSave = "custom_metric_1";
					int count_SmartSave = 0;
					string customMetricName_SmartSave2 = "custom_metric_2";
					int count_SmartSave2 = 0;
					string customMetricName_SmartSave3 = "custom_metric_3";
					int count_SmartSave3 = 0;
					string customMetricName_SmartSave4 = "custom_metric_4";
					int count_SmartSave4 = 0;
					string customAttribName_SmartSave = "custom_attrib_1";
					string attrib_SmartSave = "null";
					string customAttribName_SmartSave2 = "custom_attrib_2";
					string attrib_SmartSave2 = "null";
					string customAttribName_SmartSave3 = "custom_attrib_3";
					string attrib_SmartSave3 = "null";
					string customAttribName_SmartSave4 = "custom_attrib_4";
					string attrib_SmartSave4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() }, 
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_SmartSave,count_SmartSave.ToString ()},
						{ customMetricName_SmartSave2,count_SmartSave2.ToString ()},
						{ customMetricName_SmartSave3,count_SmartSave3.ToString ()},
						{ customMetricName_SmartSave4,count_SmartSave4.ToString ()},
						{ customAttribName_SmartSave, attrib_SmartSave.ToString () },
						{ customAttribName_SmartSave2,attrib_SmartSave2.ToString ()},
						{ customAttribName_SmartSave3,attrib_SmartSave3.ToString ()},
						{ customAttribName_SmartSave4,attrib_SmartSave4.ToString ()}
					};
					break;
					
				case AnalyticsEventName.Seg_Mod_Save_Charts:
					string customMetricName_ModSave = "custom_metric_1";
					int count_ModSave = 0;
					string customMetricName_ModSave2 = "custom_metric_2";
					int count_ModSave2 = 0;
					string customMetricName_ModSave3 = "custom_metric_3";
					int count_ModSave3 = 0;
					string customMetricName_ModSave4 = "custom_metric_4";
					int count_ModSave4 = 0;
					string customAttribName_ModSave = "custom_attrib_1";
					string attrib_ModSave = "null";
					string customAttribName_ModSave2 = "custom_attrib_2";
					string attrib_ModSave2 = "null";
					string customAttribName_ModSave3 = "custom_attrib_3";
					string attrib_ModSave3 = "null";
					string customAttribName_ModSave4 = "custom_attrib_4";
					string attrib_ModSave4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() }, 
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_ModSave,count_ModSave.ToString ()},
						{ customMetricName_ModSave2,count_ModSave2.ToString ()},
						{ customMetricName_ModSave3,count_ModSave3.ToString ()},
						{ customMetricName_ModSave4,count_ModSave4.ToString ()},
						{ customAttribName_ModSave, attrib_ModSave.ToString () },
						{ customAttribName_ModSave2,attrib_ModSave2.ToString ()},
						{ customAttribName_ModSave3,attrib_ModSave3.ToString ()},
						{ customAttribName_ModSave4,attrib_ModSave4.ToString ()}
					};
					break;
					
				case AnalyticsEventName.Seg_Yeti_Save_Charts:
					string customMetricName_YetiSave = "custom_metric_1";
					int count_YetiSave = 0;
					string customMetricName_YetiSave2 = "custom_metric_2";
					int count_YetiSave2 = 0;
					string customMetricName_YetiSave3 = "custom_metric_3";
					int count_YetiSave3 = 0;
					string customMetricName_YetiSave4 = "custom_metric_4";
					int count_YetiSave4 = 0;
					string customAttribName_YetiSave = "custom_attrib_1";
					string attrib_YetiSave = "null";
					string customAttribName_YetiSave2 = "custom_attrib_2";
					string attrib_YetiSave2 = "null";
					string customAttribName_YetiSave3 = "custom_attrib_3";
					string attrib_YetiSave3 = "null";
					string customAttribName_YetiSave4 = "custom_attrib_4";
					string attrib_YetiSave4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() }, 
						{ "monetized_pc", Global.monetizedPCCollection.ToString() }, 
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_YetiSave,count_YetiSave.ToString ()},
						{ customMetricName_YetiSave2,count_YetiSave2.ToString ()},
						{ customMetricName_YetiSave3,count_YetiSave3.ToString ()},
						{ customMetricName_YetiSave4,count_YetiSave4.ToString ()},
						{ customAttribName_YetiSave, attrib_YetiSave.ToString () },
						{ customAttribName_YetiSave2,attrib_YetiSave2.ToString ()},
						{ customAttribName_YetiSave3,attrib_YetiSave3.ToString ()},
						{ customAttribName_YetiSave4,attrib_YetiSave4.ToString ()}
					};
					break;
					
				case AnalyticsEventName.Seg_IP_Save_Charts:
					string customMetricName_IPSave = "custom_metric_1";
					int count_IPSave = 0;
					string customMetricName_IPSave2 = "custom_metric_2";
					int count_IPSave2 = 0;
					string customMetricName_IPSave3 = "custom_metric_3";
					int count_IPSave3 = 0;
					string customMetricName_IPSave4 = "custom_metric_4";
					int count_IPSave4 = 0;
					string customAttribName_IPSave = "custom_attrib_1";
					string attrib_IPSave = "null";
					string customAttribName_IPSave2 = "custom_attrib_2";
					string attrib_IPSave2 = "null";
					string customAttribName_IPSave3 = "custom_attrib_3";
					string attrib_IPSave3 = "null";
					string customAttribName_IPSave4 = "custom_attrib_4";
					string attrib_IPSave4 = "null";
					
					paramForFB = new Dictionary<string, object>() {
						{ "udid", SystemInfo.deviceUniqueIdentifier.ToString ()},
						{ "fbid", FacebookManager.userId},
						{ "content_city_number", Global.cityID.ToString()}, 
						{ "content_level_number", Global.levelNoForAnalytics.ToString ()},
						{ "player_level", PlayerExperience.PL.ToString()},
						{ "achievement_count", Global.achievementCompletedCount.ToString() },
						{ "mission_count", Global.missionCompletedCount.ToString() },
						{ "wallet_balance_gc", GameManager.TC.ToString() },
						{ "wallet_balance_pc", GameManager.TG.ToString() },
						{ "days_retained", DailyRewardSystem.GetDaysRetainedDouble().ToString() },
						{ "session_count",Global.SessionCount.ToString() },
						{ "lifetime_seconds",((int)(Global.LifeTimeSessionTime + Time.realtimeSinceStartup)).ToString()},
						{ "current_session_seconds", ((int)Time.realtimeSinceStartup).ToString()},
						{ "total_friend_count", Global.FBFriendsCount.ToString() },
						{ "monetized_gc", Global.monetizedGCCollection.ToString() }, 
						{ "monetized_pc", Global.monetizedPCCollection.ToString() },
						{ "device_make", FacebookAnalytics.deviceModel},
						{ customMetricName_IPSave,count_IPSave.ToString ()},
						{ customMetricName_IPSave2,count_IPSave2.ToString ()},
						{ customMetricName_IPSave3,count_IPSave3.ToString ()},
						{ customMetricName_IPSave4,count_IPSave4.ToString ()},
						{ customAttribName_IPSave, attrib_IPSave.ToString () },
						{ customAttribName_IPSave2,attrib_IPSave2.ToString ()},
						{ customAttribName_IPSave3,attrib_IPSave3.ToString ()},
						{ customAttribName_IPSave4,attrib_IPSave4.ToString ()}
					};
					break;

				default:
					return;
			}
			
			if (enableFacebookAnalytics && Facebook.Unity.FB.IsInitialized) {			
				if (eventName.ToString ().Contains ("Seg_")) {
					Facebook.Unity.FB.LogAppEvent (eventName.ToString (), null, paramForFB);
				}
			}
        }
        catch (Exception e)
        {
            Debug.Log("Facebook analytic Catched:\t"+e.Message);
        }
        #endif
    }

	/// <summary>
	/// All three switches start as true. Because they are static, every AnalyticsManager shares
	/// them, and they keep their values across scene loads.
	/// </summary>
	public static bool enableAmazonAnalytics = true;
	public static bool enableFacebookAnalytics = true;
	public static bool enableFirebaseAnalytics = true;

	public static string pathformail = "click";

	/// <summary>
	/// Members take implicit values from zero in declaration order. Inserting or reordering a
	/// member shifts the number of every later one, so append new events at the end if numeric
	/// values are stored or compared anywhere.
	/// </summary>
	public enum AnalyticsEventName
	{
		/// <summary>
		/// These record currency being spent and being gained.
		/// </summary>
		currency_sunk,
		currency_sourced,
		/// <summary>
		/// The ftue_l1_ members follow the first tutorial level in play order, from app start to
		/// the white sauce pasta step.
		/// </summary>
		ftue_l1_app_start,
		ftue_l1_level_start,
		ftue_l1_first_prompt,
		ftue_l1_second_prompt,
		ftue_l1_pasta_placed,
		ftue_l1_sauce_placed,
		ftue_l1_sauce_cooked,
		ftue_l1_mix_done,
		ftue_l1_served_to_customer,
		ftue_l1_tip_picked_up,
		ftue_l1_coffee_prompt_shown,
		ftue_l1_coffee_ready,
		ftue_l1_coffee_served,
		ftue_l1_level1_cleared,
		ftue_l1_achievements_opened,
		ftue_l1_achievement_reward_claimed,
		ftue_l1_second_level_start,
		ftue_l1_first_upgrade_prompt1,
		ftue_l1_first_upgrade_done,
		ftue_l1_second_level_clear,
		ftue_l1_second_upgrade_done,
		ftue_l1_white_sauce_pasta_prompt,
		ftue_l1_whitesaucepasta_done,
		/// <summary>
		/// The ftue_l2_ members cover the pizza tutorial. A _dragStart suffix marks the start of a
		/// drag and _done its completion, and the numbered variants repeat the same steps for the
		/// second and third pizza.
		/// </summary>
		ftue_l2_taponpizzabase_done,
		ftue_l2_put_some_cheese_done,
		ftue_l2_put_it_in_the_oven_dragStart,
		ftue_l2_put_it_in_the_oven_done,
		ftue_l2_pizza_baking_done,
		ftue_l2_pizza_serve_to_customer_dragStart,
		ftue_l2_pizza_serve_to_customer_done,
		ftue_l2_collect_tip_done,
		ftue_l2_start_making_chicken_wings_done,
		ftue_l2_tap_on_pizzaBase2_done,
		ftue_l2_put_some_cheese2_done,
		ftue_l2_put_it_in_the_oven2_dragStart,
		ftue_l2_put_it_in_the_oven2_done,
		ftue_l2_pizza_baking2_done,
		ftue_l2_pizza2_drag_to_empty_slot_dragStart,
		ftue_l2_pizza2_drag_to_empty_slot_done,
		ftue_l2_pizza2_serve_to_customer_dragStart,
		ftue_l2_pizza2_serve_to_customer_done,
		ftue_l2_tap_on_pizzaBase3_done,
		ftue_l2_put_some_cheese3_done,
		ftue_l2_add_some_tomato_sauce_done,
		ftue_l2_put_it_in_the_oven3_dragStart,
		ftue_l2_put_it_in_the_oven3_done,
		ftue_l2_pizza_baking3_done,
		ftue_l2_pizzaservetocustomer3_done,
		/// <summary>
		/// The nonLinear members mark tutorial branches outside the main sequence, such as a retry,
		/// leaving at level end or a burnt dish. One of them is spelled with a capital L, and
		/// member names are case-sensitive.
		/// </summary>
		ftue_l1_nonLinear_retry_first_level,
		ftue_L1_nonLinear_go_home_at_level1_end,
		ftue_l1_nonLinear_levelUp,
		ftue_l1_nonLinear_mission,
		ftue_l1_nonLinear_sauce_burnt_prompt_shown,
		ftue_l1_nonLinear_sauce_burnt_completed,
		ftue_l2_nonLinear_pizzaBurned,
		daily_reward_shown,
		missions_and_achievements_shown,
		gPlay_missions_and_achievements_shown,
		upgrade_screen_shown,
		settings_screen_shown,
		location_stat_screen_shown,
		exterior_upgrade_screen_shown,
		exterior_upgrade_item_selected,
		store_screen_shown,
		store_iap_cta_tapped,
		incent_video_cta_tapped,
		incent_video_playback_finished,
		incent_install_offerwall_opened,
		app_launch  ,
		level_attempt,
		fb_login,
		gplay_login,
		gamecenter_login,
		fb_invite_send,
		fb_invitee_join,
		achievement_cleared,
		mission_cleared,
		challenge_completed,
		challenge_level_attempt,
		challenge_bought_in,
		food_truck_festival_enabled,
		/// <summary>
		/// There are fifteen eligibility segments and fifteen completion segments, one for each
		/// city number from 1 to 15.
		/// </summary>
		Seg_challenge_eligible_city1,
		Seg_challenge_eligible_city2,
		Seg_challenge_eligible_city3,
		Seg_challenge_eligible_city4,
		Seg_challenge_eligible_city5,
		Seg_challenge_eligible_city6,
		Seg_challenge_eligible_city7,
		Seg_challenge_eligible_city8,
		Seg_challenge_eligible_city9,
		Seg_challenge_eligible_city10,
		Seg_challenge_eligible_city11,
		Seg_challenge_eligible_city12,
		Seg_challenge_eligible_city13,
		Seg_challenge_eligible_city14,
		Seg_challenge_eligible_city15,
		Seg_city_completed_1,
		Seg_city_completed_2,
		Seg_city_completed_3,
		Seg_city_completed_4,
		Seg_city_completed_5,
		Seg_city_completed_6,
		Seg_city_completed_7,
		Seg_city_completed_8,
		Seg_city_completed_9,
		Seg_city_completed_10,
		Seg_city_completed_11,
		Seg_city_completed_12,
		Seg_city_completed_13,
		Seg_city_completed_14,
		Seg_city_completed_15,
		/// <summary>
		/// Exactly one of the three device type members is meant to describe a device; the spender
		/// members describe purchase history.
		/// </summary>
		Seg_deviceType_tablet,
		Seg_deviceType_phone,
		Seg_deviceType_unknown,
		Seg_playerType_spender,
		Seg_playerType_repeatSpender,
		Seg_playerType_bigSpender,
		Seg_facebook_loggedIn,
		Seg_facebook_invited,
		Seg_party_bus_unlocked,
		exp_register_player,
		pitch_action_taken,
		android_write_permission_dismissed,
		/// <summary>
		/// Purchase outcomes come in two sets, iap_gp_ and iap_apple_, each with initiated,
		/// successful and failed members. The double verification outcomes appear once with the
		/// iap_gp_ prefix and once with no store prefix.
		/// </summary>
		iap_gp_transaction_initated,
		iap_gp_transaction_succesful,
		iap_gp_transaction_failed,
		iap_gp_double_verification_initiated,
		iap_gp_double_verification_succesful,
		iap_gp_double_verification_failed,
		iap_apple_transaction_initated,
		iap_apple_transaction_succesful,
		iap_apple_transaction_failed,
		iap_double_verification_initiated,
		iap_double_verification_succesful,
		iap_double_verification_failed,
		ow_engagement_1,
		ow_engagement_2,
		ow_engagement_3,
		playblazer_data_migration_started,
		playblazer_data_migration_completed,
		conflict_resolution_gamesave_selected,
		not_internet_popup,
		/// <summary>
		/// The party bus members run from tutorial start through funding to reward claim. The last
		/// two members mark the start and end of a periodic offer.
		/// </summary>
		party_bus_ftue_started,
		party_bus_ftue_done,
		party_bus_screen_shown,
		party_bus_funded,
		party_bus_reward_claimed,
		periodic_offer_started,
		periodic_offer_terminated,
		Seg_PC_Click,
		Seg_PC_Spent,
		Seg_Call_Tech_Savvy_Friends_Click,
		Seg_Max_Time_Booster_Collection,
		Seg_Max_Dd_Booster_Collection,
		Seg_NC_Level_Load,
		Seg_Facebook_Friend_Invite_Click,
		Seg_Custom_Invite_Amt_Click,
		Seg_Rate_Game_Coins_Click,
		Seg_Mission_Reward_Coins_Click,
		Seg_Rate_Game_Diamonds_Click,
		Seg_Mission_Reward_Diamonds_Click,
		Seg_PC_Click_After_HF,
		Seg_GC_Collected_After_HF,
		Seg_Mission_Click,
		Seg_GCs_Spent_In_Shop_For_GC,
		Seg_GCs_Spent_In_Shop_For_PC,
		Seg_Smart_Save_Charts,
		Seg_Mod_Save_Charts,
		Seg_Yeti_Save_Charts,
		Seg_IP_Save_Charts
	}
}
