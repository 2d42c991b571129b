// The level-selection screen; holds the tool tip and gem badge that its animation events hide.
using UnityEngine;

public class LevelSelection : MonoBehaviour {

	public GameObject gems30;

	public GameObject spaceStreetToolTip;
}
