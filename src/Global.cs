// The game's shared state: progress per city and level, special-item stock, settings and the
// values that the analytics events report.
public static class Global {

	/// <summary>
	/// Every per-city array below is sized by this constant, so city IDs run from 0 to 14.
	/// </summary>
	public const int totalCities = 15;

	/// <summary>
	/// This count is kept apart from totalCities and does not size any array.
	/// </summary>
	public static int totalCitiesImplemented = 2;
	public static int cityID;
	public static int levelNumber;
	public static int levelNoForAnalytics;
	public static bool[] citiesUnlocked = new bool[totalCities];
	public static int[] latestLevelUnlocked = new int[totalCities];
	public static int[] totalLevelsPerCity = new int[totalCities];
	public static int[] totalChallengeLevelsPerCity = new int[totalCities];
	/// <summary>
	/// One row per city, each with 40 attempt counters that start at zero.
	/// </summary>
	public static int[][] levelAttemptCountPerCity = NewPerCity ();
	/// <summary>
	/// A flat array of 15 × 40 = 600 entries, using the same 40-levels-per-city bound.
	/// </summary>
	public static int[] starsAchievedPerLevel = new int[totalCities * 40];
	public static bool[] isChallangeUnlocked = new bool[totalCities];
	public static bool[] isChallengeEnabled = new bool[totalCities];
	/// <summary>
	/// Holds three flags, one for each of the three quests in CustomQuestManager.currentQuest.
	/// </summary>
	public static bool[] isQuestClaimed = new bool[3];

	public static string gameData;
	public static bool isGamePlayState;
	public static bool isPlayerLevelUp;
	public static bool isSfxOn = true;
	public static bool dailyQuestAnimationOver;
	public static bool isAchievementOnBoardingDone;
	public static bool isMissionOnBoardingDone;
	public static bool showOnBoardingForMissions;
	public static bool IsFTUEGoaLShownEventRegistered;
	public static bool isEarnedFromStoreFreeSection;
	public static bool setlanguageOnce;
	public static string SystemOldlanguage;
	public static string oldLanguageSelected = "English";

	public static int ChurrosCount, ChurrosUnlocked;
	public static int CupCakeCount, CupCakeUnlocked;
	public static int DonutCount, DonutUnlocked;
	public static int CookiesCount, CookiesUnlocked;
	public static int ChocolateTruffleCount, ChocolateTruffleUnlocked;
	public static int AlpineBlackForestCakeCount, AlpineBlackForestCakeUnlocked;
	public static int AsianPuddingCount, AsianPuddingUnlocked;
	public static int TessaractChurrosCount, TessaractChurrosUnlocked;
	public static int BBQKeyLimePieCount, BBQKeyLimePieUnlock;
	public static int BreakfastDanishPastryCount, BreakfastDanishPastryUnlock;
	public static int BubbleTeaFortuneCookiesCount, BubbleTeaFortuneCookiesUnlock;
	public static int CakePopCount, CakePopUnlock;
	public static int FishAndChipsCherryTratCount, FishAndChipsCherryTratUnlock;
	public static int TapasTresLechesCakeCount, IsTapasTresLechesCakeUnlock;
	public static int SI_2_Count, IsSpecialItem_2_Unlocked;

	public static int SessionCount;
	public static float LifeTimeSessionTime;
	public static int FBFriendsCount;
	public static int achievementCompletedCount;
	public static int missionCompletedCount;
	public static int noOfPurchasesDone;
	public static string IAPCurrencyCode = "USD";
	public static int totalXPEarned;
	public static int totalCoinsEarnedThroughoutTheGame;
	public static int totalGemsEarnedThroughoutTheGame;
	public static double monetizedGCCollection;
	public static double monetizedPCCollection;
	public static string sourceType, sourceName, gcSourced, pcSourced;
	public static double gcSourcedDouble, pcSourcedDouble;
	public static string offerID, pitchID, pitchResult;
	public static double udidForAmazonaPart1, udidForAmazonaPart2, udidForAmazonaPart3, udidForAmazonaPart4;

	/// <summary>
	/// This runs while static fields are initialised. It reads only the constant totalCities, so
	/// the order of the fields above does not matter.
	/// </summary>
	static int[][] NewPerCity () {
		int[][] counts = new int[totalCities][];
		for (int i = 0; i < totalCities; i++)
			counts [i] = new int[40];
		return counts;
	}
}
