// The player's level (PL) from the XP earned (PX), and the gem cost of a refill read from the
// "refillCostData" part of the game data. Level n needs 100 * n more XP to reach level n + 1.
using SimpleJSON;

public class PlayerExperience {

	public static int PL = 1;
	public static int PX;
	public static int refillCost;

	public static void CalculatePlayerExperience()
	{
		int level = 1;
		for (int needed = 100; PX >= needed; needed += 100 * level)
			level++;
		if (level > PL)
			Global.isPlayerLevelUp = true;
		PL = level;
	}

	public static void ParseRefillCost(string jsonString)
	{
		refillCost = JSON.Parse(jsonString)["refillCostData"].AsInt;
	}
}
