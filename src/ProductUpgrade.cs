// One product's upgrade entry in a city: its price at each level and the level it has reached.
using System;

[Serializable]
public class ProductUpgrade {

	public int[] price;

	public int upgradeLevel;
}
