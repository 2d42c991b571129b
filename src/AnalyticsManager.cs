using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;
using System;

#if ENABLE_ANALYTICS && UNITY_ANDROID
using Amazon.CognitoIdentity;
using Amazon.MobileAnalytics;
#endif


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
		
		FacebookAnalytics.playerStatus = SystemInfo.deviceModel;
		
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

}
