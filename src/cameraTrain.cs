/*
 * Sways the training camera around the player. Each frame it looks at the player's position at
 * height 1.5 and drifts sideways at 0.2 units per second. It turns back once its yaw moves more
 * than 20 degrees either side of the yaw recorded in OnEnable.
 */
using UnityEngine;

public class cameraTrain : MonoBehaviour {
	public GameObject go_player;
	public GameObject go_camera;
	public Camera cam_camera;
	private Vector3 playerPos;

	bool jobbraForog = true;

	float camSpeed = 0.2f;
	float origRot;
	public float fieldOfView = 60f;
	void Start () {
	}

	void OnEnable () {
		go_camera.SetActive (true);
		// Recorded on every enable, so the sway centers on wherever the camera faces at that
		// moment.
		origRot = cam_camera.transform.eulerAngles.y;
	}

	public void setFieldOfView (float fov) {
		cam_camera.fieldOfView = fov;
	}

	void Update () {
		playerPos = go_player.transform.position;
		playerPos.y = 1.5f;
		cam_camera.transform.LookAt (playerPos);
		if (jobbraForog) {
			cam_camera.transform.Translate (Vector3.right * Time.deltaTime * camSpeed);
		} else {
			cam_camera.transform.Translate (Vector3.left * Time.deltaTime * camSpeed);
		}

		if (cam_camera.transform.eulerAngles.y < origRot - 20f) {
			jobbraForog = false;
		}

		if (cam_camera.transform.eulerAngles.y > origRot + 20f) {
			jobbraForog = true;
		}
	}
}
