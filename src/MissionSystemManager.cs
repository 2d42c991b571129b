// Mission tables read from the "missionData" part of the game data: one list of missions per
// city, city 1 in missionSet1 and missIDs up to city 15 in missionSet15 and miss15IDs.
using System;
using System.Reflection;
using SimpleJSON;
using UnityEngine;

[Serializable]
public class Missions
{
	public string title;
	public int xp;
	public int coins;
}

public class MissionSystemManager : MonoBehaviour {

	public static MissionSystemManager instance;

	public static string[] missIDs, miss2IDs, miss3IDs, miss4IDs, miss5IDs, miss6IDs, miss7IDs, miss8IDs,
		miss9IDs, miss10IDs, miss11IDs, miss12IDs, miss13IDs, miss14IDs, miss15IDs;

	public static Missions[] missionSet1, missionSet2, missionSet3, missionSet4, missionSet5, missionSet6,
		missionSet7, missionSet8, missionSet9, missionSet10, missionSet11, missionSet12, missionSet13,
		missionSet14, missionSet15;

	void Awake()
	{
		instance = this;
	}

	public static void ParseMissionData(string jsonString)
	{
		JSONNode cities = JSON.Parse(jsonString)["missionData"];
		for (int city = 1; city <= Global.totalCities; city++) {
			JSONNode list = cities[city - 1];
			string[] ids = new string[list.Count];
			Missions[] set = new Missions[list.Count];
			for (int i = 0; i < list.Count; i++) {
				ids[i] = list[i]["id"];
				set[i] = new Missions { title = list[i]["title"], xp = list[i]["xp"].AsInt, coins = list[i]["coins"].AsInt };
			}
			typeof(MissionSystemManager).GetField(city == 1 ? "missIDs" : "miss" + city + "IDs").SetValue(null, ids);
			typeof(MissionSystemManager).GetField("missionSet" + city).SetValue(null, set);
		}
	}

	// Records for the current city's missions that free coins were earned from the store.
	public void CheckFreeCoinsEarnedFromStore()
	{
		PlayerPrefs.SetInt("FreeCoinsEarnedFromStore" + Global.cityID, 1);
	}
}
