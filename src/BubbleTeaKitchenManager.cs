// The bubble tea kitchen's manager; the special-item shelf hides its refill button while stock is left.
using UnityEngine;

public class BubbleTeaKitchenManager : MonoBehaviour {

	public static BubbleTeaKitchenManager instance;

	public GameObject refillSpecialItem;

	void Awake () {
		instance = this;
	}
}
