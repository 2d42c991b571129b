// Upgrade tables read from the "upgradeData" part of the game data: one entry per city with its
// appliance, ingredient, interior and product levels. City 0 fills the one-dimensional tables.
using System;
using SimpleJSON;

public class UpgradeManager {

	[Serializable]
	public class ExteriorUpgradePerCity {
		public int[] interiorUpgrade;
	}

	[Serializable]
	public class ProductUpgradePerCity {
		public ProductUpgrade[] productUpgrade;
	}

	/// <summary>
	/// Filled from the first city in upgradeData only, one level per item.
	/// </summary>
	public static int[] applianceUpgradeLevel;
	public static int[] ingredientUpgradeLevel;
	public static int[] interiorUpgradeLevel;
	public static int[] productUpgradeLevel;

	/// <summary>
	/// Rows follow the city order in upgradeData and columns follow the item order.
	/// </summary>
	public static int[,] newCitiesApplianceUpgradeLevel;
	public static int[,] newCitiesIngredientUpgradeLevel;
	public static int[,] newCitiesProductUpgradeLevel;

	public static ExteriorUpgradePerCity[] exteriorUpgradePerCity;
	public static ProductUpgradePerCity[] productUpgradePerCity;

	/// <summary>
	/// Every call replaces all the tables, so code still holding an old array keeps the old data.
	/// All the tables come from the same city list, so index i means the same city in each of them.
	/// </summary>
	public static void ParseUpgradeData(string jsonString)
	{
		JSONNode cities = JSON.Parse(jsonString)["upgradeData"];
		applianceUpgradeLevel = ReadLevels(cities[0]["appliances"]);
		ingredientUpgradeLevel = ReadLevels(cities[0]["ingredients"]);
		interiorUpgradeLevel = ReadLevels(cities[0]["interiors"]);
		newCitiesApplianceUpgradeLevel = ReadTable(cities, "appliances");
		newCitiesIngredientUpgradeLevel = ReadTable(cities, "ingredients");
		newCitiesProductUpgradeLevel = ReadTable(cities, "products");
		exteriorUpgradePerCity = new ExteriorUpgradePerCity[cities.Count];
		productUpgradePerCity = new ProductUpgradePerCity[cities.Count];
		for (int i = 0; i < cities.Count; i++) {
			exteriorUpgradePerCity[i] = new ExteriorUpgradePerCity { interiorUpgrade = ReadLevels(cities[i]["interiors"]) };
			JSONNode products = cities[i]["products"];
			// Each product keeps its own price list per level and the level it has reached. Both
			// come from the same entry that Level reads for the product tables.
			productUpgradePerCity[i] = new ProductUpgradePerCity { productUpgrade = new ProductUpgrade[products.Count] };
			for (int k = 0; k < products.Count; k++)
				productUpgradePerCity[i].productUpgrade[k] = new ProductUpgrade { price = ReadLevels(products[k]["price"]), upgradeLevel = products[k]["upgradeLevel"].AsInt };
		}
		productUpgradeLevel = ReadLevels(cities[0]["products"]);
	}

	// A product entry holds its prices beside its level; other entries are plain levels.
	static int Level(JSONNode entry)
	{
		// An object entry such as {"price":[10,20],"upgradeLevel":2} has children and gives 2. A
		// plain number such as 3 has none and gives 3.
		return entry.Count > 0 ? entry["upgradeLevel"].AsInt : entry.AsInt;
	}

	static int[] ReadLevels(JSONNode node)
	{
		int[] levels = new int[node.Count];
		for (int i = 0; i < node.Count; i++)
			levels[i] = Level(node[i]);
		return levels;
	}

	/// <summary>
	/// The first pass finds the widest list and the second fills the table. With 3 appliances in
	/// city 0 and 5 in city 1, the table is 2 by 5 and row 0 ends in two zeros.
	/// </summary>
	static int[,] ReadTable(JSONNode cities, string key)
	{
		int width = 0;
		for (int i = 0; i < cities.Count; i++)
			width = Math.Max(width, cities[i][key].Count);
		int[,] table = new int[cities.Count, width];
		for (int i = 0; i < cities.Count; i++)
			for (int k = 0; k < cities[i][key].Count; k++)
				table[i, k] = Level(cities[i][key][k]);
		return table;
	}
}
