// The level-result screen; its buttons are enabled by animation events once the result has played.
using UnityEngine;
using UnityEngine.UI;

public class LevelResultState : MonoBehaviour {

	public GameObject RateUspopup;

	public Button missionButton;

	public Button resultScreenNextButton;

	public bool isLevelFailed;
}
