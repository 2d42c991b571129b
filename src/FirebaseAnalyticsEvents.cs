// Initialises Firebase when the scene starts and raises isFirebaseInitialized once it is ready.
using UnityEngine;
using Firebase;
using Firebase.Extensions;

public class FirebaseAnalyticsEvents : MonoBehaviour {

	public static bool isFirebaseInitialized;

	void Start () {
		FirebaseApp.CheckAndFixDependenciesAsync ().ContinueWithOnMainThread (task => {
			if (task.Result == DependencyStatus.Available) {
				isFirebaseInitialized = true;
			} else {
				Debug.LogError ("Could not resolve all Firebase dependencies: " + task.Result);
			}
		});
	}
}
