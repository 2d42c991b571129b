// Shows the onboarding hints: one object per InGameBoardingIDs member, in that order.
using UnityEngine;

public class OnBoarding : MonoBehaviour {

	public static OnBoarding instance;

	public GameObject[] inGameOnBoardingObjects;
	public GameObject hourGlassObject;
	public bool onBoardingPlaying;

	void Awake()
	{
		instance = this;
	}

	public void DisplayInGameOnBoarding(InGameBoardingIDs id)
	{
		for (int i = 0; i < inGameOnBoardingObjects.Length; i++)
			inGameOnBoardingObjects[i].SetActive(i == (int)id);
	}
}
