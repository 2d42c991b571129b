// The settings screen; holds the language the player chose.
using UnityEngine;

public class SettingScript : MonoBehaviour {

	public static Languages languageSelected = Languages.ENGLISH;
}
