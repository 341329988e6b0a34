/*
 * Orbits the camera around lookAt from joystick input while isfly is false. Through posrotCount it
 * can place FlyCameraObject at the same orbit pose, so flycamera flights start from it.
 */
using UnityEngine;

public class freeCamera : MonoBehaviour {
	public EasyJoystick Joy;
	public Transform lookAt;
	private float currentX ;
	private float currentY  = 30.0f;
	private float sensitivityX  = 3.0f;
	private float sensitivityY  = 1.0f;
	public float distance = 2.0f;
	public bool isfly = true;
	public GameObject FlyCameraObject;
	Vector3 negDistance;
	Vector3 position;
	Quaternion rotation;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Yaw is unbounded; pitch is clamped to 15..40 below.
		currentX+=Joy.MoveInput().x *sensitivityX;
		currentY+=Joy.MoveInput().z *sensitivityY;
		if(currentY>40){
			currentY=40;
		}
		if(currentY<15){
			currentY=15;
		}
		// Distance grows with pitch: 15 gives 4.75, 40 gives 11.
		distance = 1 + currentY/4;
	}
	void LateUpdate(){
		if(!isfly){
			Vector3 dir = new Vector3(0,0,-distance);
			Quaternion rotation  = Quaternion.Euler(currentY,currentX,0);
			transform.position = lookAt.position+rotation*dir;
			transform.LookAt(lookAt);
		}
	}
	public void posrotCount(){
		Vector3 dir = new Vector3(0,0,-distance);
		Quaternion rotation  = Quaternion.Euler(currentY,currentX,0);
		FlyCameraObject.transform.position = lookAt.position+rotation*dir;
		FlyCameraObject.transform.LookAt(lookAt);
	}
}
