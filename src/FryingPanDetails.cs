// Seconds before each dish burns on the pan, read from the "fryingPanData" part of the game data.
using System.Collections.Generic;
using SimpleJSON;

public class FryingPanDetails {

	public static Dictionary<string, float> dishBurnTime = new Dictionary<string, float>();

	public static void ParseDishBurnTime(string jsonString)
	{
		JSONNode dishes = JSON.Parse(jsonString)["fryingPanData"];
		dishBurnTime.Clear();
		foreach (string name in dishes.keys)
			dishBurnTime[name] = dishes[name].AsFloat;
	}
}
