/*
 * Turns its own GameObject off once its particle system has no live particles.
 */
using UnityEngine;

public class particle_disable : MonoBehaviour {

	private ParticleSystem thisParticleSystem;

	void Start () {
		thisParticleSystem = GetComponent<ParticleSystem>();
	}

	void Update () {
		if (!thisParticleSystem.IsAlive())
		{
			gameObject.SetActive(false);
		}
	}
}
