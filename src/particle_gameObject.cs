/*
 * Tints the optional stretch object's particles with a random color blended toward white, then
 * destroys this object when its own particle system's duration ends.
 */
using UnityEngine;

public class particle_gameObject : MonoBehaviour {
public GameObject stretch;

	void Start () {
		Color myColor = new Color(Random.Range(0, 1f) + 0.1f , Random.Range(0,1f) + 0.1f, Random.Range(0,1f) + 0.1f);
        if (stretch != null)
        {
            ParticleSystem particles = stretch.gameObject.GetComponent<ParticleSystem>();
            var particlesmain = particles.main;
            particlesmain.startColor = new ParticleSystem.MinMaxGradient(myColor, Color.white);
        }
		Destroy(this.gameObject, GetComponent<ParticleSystem>().duration);
	}

	void Update () {
	
	}
}
