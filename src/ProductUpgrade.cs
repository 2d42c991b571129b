// One product's upgrade entry in a city: its price and the level it has reached.
using System;

[Serializable]
public class ProductUpgrade {

	public int price;

	public int upgradeLevel;
}
