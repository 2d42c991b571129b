// The alpine kitchen's manager; the special-item shelf hides its refill button while stock is left.
using UnityEngine;

public class AlpineKitchenManager : MonoBehaviour {

	public static AlpineKitchenManager instance;

	public GameObject refillSpecialItem;

	void Awake () {
		instance = this;
	}
}
