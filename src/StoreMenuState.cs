// The store screen; its free section pays these coin and gem packs, the video pack only while a rewarded video is loaded.
using UnityEngine;

public class StoreMenuState : MonoBehaviour {

	public int[] freePackCoinValues = new int[3];

	public int[] freePackGemValues = new int[3];

	public GameObject freeVideoPack;

	public void CheckFreePacksAvailibility () {
		if (freeVideoPack != null)
			freeVideoPack.SetActive (VmaxAdManager.isVideoAvailable);
	}
}
