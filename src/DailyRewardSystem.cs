// The daily login reward: the coins for each day in a row, read from the "dailyRewardData" part
// of the game data, and the popup that hands them out.
using System;
using SimpleJSON;
using UnityEngine;

public class DailyRewardSystem : MonoBehaviour {

	public static DailyRewardSystem instance;
	public static int[] dailyRewardCoins = new int[0];

	public GameObject dailyRewardPopup;
	public bool rewardRecieved;

	void Awake()
	{
		instance = this;
		if (!PlayerPrefs.HasKey("firstLaunchDate"))
			PlayerPrefs.SetString("firstLaunchDate", DateTime.Now.ToBinary().ToString());
	}

	public static double GetDaysRetainedDouble()
	{
		if (!PlayerPrefs.HasKey("firstLaunchDate"))
			return 0;
		return Math.Floor((DateTime.Now - DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("firstLaunchDate")))).TotalDays);
	}

	public static void ParseDailyRewardData(string jsonString)
	{
		JSONNode days = JSON.Parse(jsonString)["dailyRewardData"];
		dailyRewardCoins = new int[days.Count];
		for (int i = 0; i < days.Count; i++)
			dailyRewardCoins[i] = days[i].AsInt;
	}

	// Marks today's reward as taken once its coins have reached the treasury.
	public void UpdateDailyRewardRecieved()
	{
		rewardRecieved = false;
		PlayerPrefs.SetString("dailyRewardDate", DateTime.Now.Date.ToBinary().ToString());
	}

	public void DisablePopup()
	{
		if (dailyRewardPopup != null)
			dailyRewardPopup.SetActive(false);
	}
}
