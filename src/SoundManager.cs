// Plays the game's sound effects, one clip per SoundState member in that order, while sound is on.
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	public AudioSource sfxSource;
	public AudioClip[] clips;

	void Awake()
	{
		instance = this;
	}

	public void PlaySFX(SoundState state)
	{
		if (Global.isSfxOn && (int)state < clips.Length)
			sfxSource.PlayOneShot(clips[(int)state]);
	}
}
