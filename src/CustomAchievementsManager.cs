// Achievement table read from the "achievementData" part of the game data.
using System;
using SimpleJSON;

[Serializable]
public class CustomAchievement
{
	public string title;
	public int xp;
	public int coins;
	public bool isUnlocked;
}

public class CustomAchievementsManager {

	public static string[] achIDs;
	public static CustomAchievement[] customAchievements;

	/// <summary>
	/// Both arrays are replaced with new ones the length of the achievementData list, so achIDs[i]
	/// and customAchievements[i] describe the same entry. isUnlocked starts false. For example,
	/// three entries fill indices 0 to 2.
	/// </summary>
	public static void ParseAchievementData(string jsonString)
	{
		JSONNode list = JSON.Parse(jsonString)["achievementData"];
		achIDs = new string[list.Count];
		customAchievements = new CustomAchievement[list.Count];
		for (int i = 0; i < list.Count; i++) {
			achIDs[i] = list[i]["id"];
			customAchievements[i] = new CustomAchievement { title = list[i]["title"], xp = list[i]["xp"].AsInt, coins = list[i]["coins"].AsInt };
		}
	}
}
