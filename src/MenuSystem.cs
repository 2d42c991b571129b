// Switches between the menu screens: one object per StateID member, in that order.
// StartStateTransition is called by the cloud animation once it covers the screen.
using UnityEngine;

public class MenuSystem : MonoBehaviour {

	public static MenuSystem instance;
	public static bool isBackDisabled;

	public GameObject cloudObject;
	public GameObject loadingObj;
	public GameObject tipsObj;
	public GameObject[] stateObjects = new GameObject[0];

	public StateID CurrentStateID = StateID.MainMenuState;

	void Awake()
	{
		instance = this;
	}

	public static bool CheckInternetConnection()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	public void StartStateTransition()
	{
		for (int i = 0; i < stateObjects.Length; i++)
			stateObjects[i].SetActive(i == (int)CurrentStateID);
	}
}
