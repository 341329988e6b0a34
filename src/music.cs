/*
 * Plays background music on this object's AudioSource. The tracks are all AudioClips loaded from
 * the Resources folder "Music", and a random one starts whenever the source stops. playEdzesZene
 * switches to a dedicated training clip at a given volume.
 */
using UnityEngine;
using System;

public class music : MonoBehaviour {

	AudioSource audio;
	
	UnityEngine.Object[] myMusic;
	
	public AudioClip edzes_zene;
	
	void Start () {
		Debug.Log("Start");
		audio = (AudioSource)GetComponent(typeof(AudioSource) );
		audio.Play();
		
		// The first track must exist, or indexing myMusic[0] throws.
		myMusic = Resources.LoadAll("Music", typeof(AudioClip));
		audio.clip= myMusic[0] as AudioClip;
		
		
	}
	
	void Update () {
		if(! audio.isPlaying)
		{	
			playRandomMusic(10);
		}
	}
	
	public void playEdzesZene(float volume)
	{	
		audio.clip= edzes_zene;
		audio.volume = volume;
		
		audio.Play();
		
		
	}
	
	/// <summary>
	/// The integer Random.Range excludes the upper bound, so every loaded track can be chosen. A
	/// volume of 10 or more leaves the current volume unchanged, which is why Update passes 10.
	/// </summary>
	public void playRandomMusic(float volume)
	{
		audio.clip= myMusic[ UnityEngine.Random.Range(0,myMusic.Length)] as AudioClip;
		if(volume < 10)
		{
			audio.volume = volume;
		}
		audio.Play();
	}
}
