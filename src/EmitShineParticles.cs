/*
 * The last-awakened instance is kept static, so any caller can play its particles.
 */
using UnityEngine;

public class EmitShineParticles : MonoBehaviour {

	public static EmitShineParticles Instance;

	public ParticleSystem shineParticles;

	void Awake () {
		Instance = this;
	}

	public void EmitTheParticles(){
		shineParticles.Play ();
	}
}
