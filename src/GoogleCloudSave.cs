// Stand-in for the game's Google cloud-save service: records the sync calls instead of syncing.
using System.Collections.Generic;
using UnityEngine;

public class GoogleCloudSave : MonoBehaviour {

	public static GoogleCloudSave instance;
	public static List<string> Calls = new List<string> ();

	public GameObject resetSyncPopUp;
	public int syncOptionChosen;

	void Awake () {
		instance = this;
	}

	public void SyncData () {
		Calls.Add ("SyncData");
	}
}
