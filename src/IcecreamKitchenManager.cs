// The ice-cream kitchen's manager; the special-item shelf hides its refill button while stock is left.
using UnityEngine;

public class IcecreamKitchenManager : MonoBehaviour {

	public static IcecreamKitchenManager instance;

	public GameObject refillSpecialItem;

	void Awake () {
		instance = this;
	}
}
