// The BBQ kitchen's manager; the special-item shelf hides its refill button and re-enables the dustbin.
using UnityEngine;

public class BBQKitchenManager : MonoBehaviour {

	public static BBQKitchenManager instance;

	public GameObject refillSpecialItem;
	public BoxCollider dustBinCollider;

	void Awake () {
		instance = this;
	}

	public void EnableDustBinCollider () {
		dustBinCollider.enabled = true;
	}
}
