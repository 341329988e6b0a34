/*
 * Runs a workout start countdown. Enabling the object starts the workout music and three timed
 * cues at 1.0, 2.5 and 4.0 seconds. Each cue plays a sound and a boom and shakes the camera
 * through EdzesObject, with a rising first argument. When the particle system dies, the object
 * turns itself off and sets counterEnd.
 */
using UnityEngine;
using System.Collections;

public class counter : MonoBehaviour {
	public edzes EdzesObject;

	private ParticleSystem thisParticleSystem;
	public bool counterEnd;
	// Use this for initialization
	void Start () {
		thisParticleSystem = GetComponent<ParticleSystem>();
	}

	void  OnEnable(){
		// The player's music value is doubled, so 0.5 is passed as 1.0.
		EdzesObject.PlayerObject.GameLogic.MUSIC.playEdzesZene(EdzesObject.PlayerObject.Player.music*2f);
		StartCoroutine(WaitForIt1(1.0f));
		StartCoroutine(WaitForIt2(2.5f));
		StartCoroutine(WaitForIt3(4.0f));
	}

	
	// Update is called once per frame
	void Update () {
	

		// Deactivating the object stops any cue coroutine still waiting, so a particle effect
		// shorter than 4 seconds cuts off the later cues; nothing in this class clears counterEnd.
		if (!thisParticleSystem.IsAlive())
		{
			this.gameObject.SetActive(false);
			counterEnd=true;
		}
	}

	private IEnumerator WaitForIt1(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		EdzesObject.PlayerObject.GameLogic.SFX.EdzesReady();
		EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom2();
		EdzesObject.Camera_Shake.enabled=true;
		EdzesObject.Camera_Shaking (0.1f, 0.5f);
	
	}

	private IEnumerator WaitForIt2(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		EdzesObject.PlayerObject.GameLogic.SFX.EdzesSet();
		EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom2();
		EdzesObject.Camera_Shake.enabled=true;
		EdzesObject.Camera_Shaking (0.15f, 0.5f);

	}

	private IEnumerator WaitForIt3(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		EdzesObject.PlayerObject.GameLogic.SFX.EdzesGo();
		EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom3();
		EdzesObject.Camera_Shake.enabled=true;
		EdzesObject.Camera_Shaking (0.2f, 0.5f);
	}
}
