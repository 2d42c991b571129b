// Ingredient prices, read from the "ingredientData" part of the game data.
using System.Collections.Generic;
using SimpleJSON;

public class Ingredients {

	public static Dictionary<string, int> ingredientPrice = new Dictionary<string, int>();

	public static void ParseIngredientDetails(string jsonString)
	{
		JSONNode ingredients = JSON.Parse(jsonString)["ingredientData"];
		ingredientPrice.Clear();
		foreach (string name in ingredients.keys)
			ingredientPrice[name] = ingredients[name].AsInt;
	}
}
