// The save sent to the server: stars, unlocked levels and cities, achievements and challenge timers.
[System.Serializable]
public class PBGameData {
	public int[] starsInEachLevel;
	public int[] latestLevelUnlockedPerCity;
	public bool[] citiesUnlocked;
	public SaveCityAchievements[] saveCityAchievements;
	public bool[] isChallangeTimerEnd;
}
