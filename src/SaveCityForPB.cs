// One city's server save (cities 0 to 11): kitchen records, exterior upgrade levels and missions.
[System.Serializable]
public class SaveCityForPB {
	public SaveKitchenAppliances[] appliances;
	public SaveKitchenProducts[] products;
	public SaveKitchenIngredients[] ingredients;
	public string[] interiorUpgrade;
	public SaveCityMissions[] cityMissions;
}
