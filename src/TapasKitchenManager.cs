// The tapas kitchen's manager; the special-item shelf hides its refill button while stock is left.
using UnityEngine;

public class TapasKitchenManager : MonoBehaviour {

	public static TapasKitchenManager instance;

	public GameObject refillSpecialItem;

	void Awake () {
		instance = this;
	}
}
