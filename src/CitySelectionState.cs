// The city selection screen and its menu HUD.
using UnityEngine;

public class CitySelectionState : MonoBehaviour {

	public static CitySelectionState instance;
	public static bool isPlayButtonClicked;

	public GameObject menuHUD;

	void Awake()
	{
		instance = this;
	}
}
