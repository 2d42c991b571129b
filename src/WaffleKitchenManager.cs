// The waffle kitchen's manager; the special-item shelf hides its refill button while stock is left.
using UnityEngine;

public class WaffleKitchenManager : MonoBehaviour {

	public static WaffleKitchenManager instance;

	public GameObject refillSpecialItem;

	void Awake () {
		instance = this;
	}
}
