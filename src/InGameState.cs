// The playing screen; its plus button buys a refill while the special item is out of stock.
using UnityEngine;
using UnityEngine.UI;

public class InGameState : MonoBehaviour {

	public static InGameState instance;

	public Button refillPlusButton;

	void Awake()
	{
		instance = this;
	}

	public void EnableRefillPlusButton()
	{
		refillPlusButton.gameObject.SetActive(true);
		refillPlusButton.interactable = true;
	}
}
