// The breakfast kitchen's manager; the special-item shelf hides its refill button while stock is left.
using UnityEngine;

public class BreakfastKitchenManager : MonoBehaviour {

	public static BreakfastKitchenManager instance;

	public GameObject refillSpecialItem;

	void Awake () {
		instance = this;
	}
}
