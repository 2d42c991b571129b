// The fish and chips kitchen's manager; the special-item shelf hides its refill button while stock is left.
using UnityEngine;

public class FishAndChipsKitchenManager : MonoBehaviour {

	public static FishAndChipsKitchenManager instance;

	public GameObject refillSpecialItem;

	void Awake () {
		instance = this;
	}
}
