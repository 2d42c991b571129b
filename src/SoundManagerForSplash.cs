// The splash screen's sound source, used before the main sound manager is loaded.
using UnityEngine;

public class SoundManagerForSplash : MonoBehaviour {

	public AudioSource sfxSource;
}
