// One city's server save for the cities after bubble tea (12 to 14): kitchen records, exterior upgrade levels and missions.
[System.Serializable]
public class SaveCityAfterBubbleTeaForPB {
	public SaveKitchenAppliances[] appliances;
	public SaveKitchenProducts[] products;
	public SaveKitchenIngredients[] ingredients;
	public string[] interiorUpgrade;
	public SaveCityMissions[] cityMissions;
}
