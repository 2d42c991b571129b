// The sandwich kitchen's manager; the special-item shelf hides its refill button while stock is left.
using UnityEngine;

public class SandwichKitchenManager : MonoBehaviour {

	public static SandwichKitchenManager instance;

	public GameObject refillSpecialItem;

	void Awake () {
		instance = this;
	}
}
