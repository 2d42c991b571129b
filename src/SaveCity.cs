// One city's save: its kitchen, exterior and mission records.
[System.Serializable]
public class SaveCity {
	public SaveKitchenAppliances[] appliances;
	public SaveKitchenProducts[] products;
	public SaveKitchenIngredients[] ingredients;
	public SaveExteriorUpgrades[] exteriorUpgrades;
	public SaveCityMissions[] cityMissions;
}
