// What a served item is: its product ID, price and XP, set on the item when it is made.
using UnityEngine;

public class ProductDetails : MonoBehaviour {

	public int ID;
	public int price;
	public int XP;
}
