/*
 * hide clears player.isEnterOnObject, letting the orbit cameras move again, and hides the panel.
 */
using UnityEngine;

public class cantTrain : MonoBehaviour {
	public GameObject go_cantTrain;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void hide () {
		player.isEnterOnObject = false;
		go_cantTrain.SetActive (false);
	}

}
