// XP of each dish, read from the "productData" part of the game data by field name.
using System.Reflection;
using SimpleJSON;

public class Products {

	public static int BlackForestXp, CherrytratXp, ChocolateTruffleXP, FortuneCookiesXP, Space_tessaractChurrosXP,
		SpecialItem2_XP, asianPuddingXP, bbqMiniKeyLimePieXP, breakfastDanishPastryXP, cakepopXP, churrosXP,
		donutXP, sandwichCookiesXP, tresLechesCakeXP, waffletCupCakeXP;

	public static void ParseProductDetails(string jsonString)
	{
		JSONNode products = JSON.Parse(jsonString)["productData"];
		foreach (FieldInfo field in typeof(Products).GetFields(BindingFlags.Public | BindingFlags.Static))
			field.SetValue(null, products[field.Name].AsInt);
	}
}
