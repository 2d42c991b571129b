// The whole save: per-city records, stars per level, achievements and challenge timers.
[System.Serializable]
public class AllGameData {
	public SaveCity[] city;
	public int[] starsInEachLevel;
	public SaveCityAchievements[] saveCityAchievements;
	public bool[] isChallangedtimerEnd;
}
