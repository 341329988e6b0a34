/*
 * Keeps the camera aimed at the player's position raised to 2.5 units while sliding it sideways at
 * 0.02 units per second. The slide reverses when its yaw falls below 310 or rises above 340
 * degrees, so it sways back and forth.
 */
using UnityEngine;

public class cameraCreator : MonoBehaviour {
	public GameObject go_player;
	public Camera go_camera;
	private Vector3 playerPos;
	bool jobbraForog = true;
	void Start () {
	}

	void Update () {
		playerPos = go_player.transform.position;
		playerPos.y = 2.5f;
		go_camera.transform.LookAt (playerPos);
		if (jobbraForog) {
			
			go_camera.transform.Translate (Vector3.right * Time.deltaTime * 0.02f);
		} else {
			go_camera.transform.Translate (Vector3.left * Time.deltaTime * 0.02f);
		}

		Debug.Log (go_camera.transform.eulerAngles.y);
		if (go_camera.transform.eulerAngles.y < 310) {
			jobbraForog = false;
		} else if (go_camera.transform.eulerAngles.y > 340) {
			jobbraForog = true;
		}
	}
}
