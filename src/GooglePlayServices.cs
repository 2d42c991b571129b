// Stand-in for the game's Google Play sign-in service: holds only the flags the game sets on it.
using UnityEngine;

public class GooglePlayServices : MonoBehaviour {

	public static bool isResetDone;
	public static bool isLoadCalled;
}
