// Steps the particle system on this object with unscaled time, so it animates while the game is slowed or paused.
using UnityEngine;

public class ParticleAnimatorUnscaleTime : MonoBehaviour {

	ParticleSystem particle;

	void Awake () {
		particle = GetComponent<ParticleSystem> ();
	}

	void Update () {
		particle.Simulate (Time.unscaledDeltaTime, true, false);
	}
}
