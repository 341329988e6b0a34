/*
 * Orbits a camera around target using touch drags and scroll-wheel zoom, and places both this
 * object and FlyCameraObject at the result. Each frame, Update copies the forward ray distance
 * from raycast.distance3. LateUpdate then clamps that distance between distanceMin and a ceiling
 * set by the scroll wheel before building the pose, so the orbit shortens when the ray hits
 * something close. Orbiting only runs when a target is set and isfly is false.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Orbit with zoom")]

public class MouseOrbitImproved : MonoBehaviour {

	public EasyJoystick Joy;
	public GameObject FlyCameraObject;
	public Transform target;
	private Rigidbody rigidbody;
	public float distance = 5.0f;
	public float xSpeed = 120.0f;
	public float ySpeed = 120.0f;
	public float yMinLimit = -20.0f;
	public float yMaxLimit = 80.0f;
	public float distanceMin = .5f;
	public float distanceMax = 15f;
	/// <summary>
	/// x is yaw and y is pitch, in degrees; Start seeds them from the current rotation so the first
	/// frame does not jump.
	/// </summary>
	public float x;
	public float y;

	public bool isfly = true;

	private Vector3 negDistance;
	private Vector3 position;
	private Quaternion rotation;
	private float distanceZoom;
	private float distanceMaxZoom;

	void Start () {
		var angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		rigidbody = GetComponent<Rigidbody>();
		if (rigidbody != null)
		{
			rigidbody.freezeRotation = true;
		}
		// distanceMaxZoom is the zoom ceiling; it starts at distanceMax and the scroll wheel moves
		// it within [distanceMin, distanceMax].
		distanceMaxZoom = distanceMax;
	}

	void Update() {
	
		distance = raycast.distance3;
		// Keeps the distance positive even when the ray hit is right at this object's position.
		if (distance < 0.1f) {
			distance = 0.1f;
		}
	}
	void LateUpdate ()
	{

		if (target && !isfly) {
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Moved) {
					movetoclick.isRotate = true;
					// Clamping deltaPosition to [-1,1] makes turn speed independent of drag speed:
					// at a speed of 120 and 0.016 s per frame, each moving touch adds at most
					// about 1.9 degrees.
					x += Mathf.Clamp (touch.deltaPosition.x, -1, 1) * xSpeed * Time.deltaTime;
					y -= Mathf.Clamp (touch.deltaPosition.y, -1, 1) * ySpeed * Time.deltaTime;
				}
			}
			// The limits are halved, so with the defaults pitch stays within -10 to 40 degrees.
			y = ClampAngle (y, yMinLimit / 2f, yMaxLimit / 2f);
			rotation = Quaternion.Euler (y, x, 0);

			// Scrolling forward lowers the ceiling; a wheel reading of 0.2 takes it from 15 down
			// to 14, and a raycast distance of 20 is then held at 14.
			distanceMaxZoom -= Input.GetAxis ("Mouse ScrollWheel") * 5.0f;
			if (distanceMaxZoom > distanceMax) {
				distanceMaxZoom = distanceMax;
			}
			if (distanceMaxZoom < distanceMin) {
				distanceMaxZoom = distanceMin;
			}

			distance = Mathf.Clamp (distance, distanceMin, distanceMaxZoom);

			negDistance = new Vector3 (0.0f, 0.0f, -distance);
			// Rotating (0,0,-distance) puts the camera distance units behind the target along its
			// view direction, facing it.
			position = rotation * negDistance + target.position;

			FlyCameraObject.transform.position = position;
			FlyCameraObject.transform.rotation = rotation;

			transform.rotation = rotation;
			transform.position = position;
		}

	}


		/// <summary>
		/// Runs the same orbit and zoom steps on demand but moves only FlyCameraObject, not this
		/// transform; target must be assigned.
		/// </summary>
		public void posrotCount () {
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Moved) {
					movetoclick.isRotate = true;
					x += Mathf.Clamp (touch.deltaPosition.x, -1, 1) * xSpeed * Time.deltaTime;
					y -= Mathf.Clamp (touch.deltaPosition.y, -1, 1) * ySpeed * Time.deltaTime;
				}
			}
			y = ClampAngle (y, yMinLimit / 2f, yMaxLimit / 2f);
			rotation = Quaternion.Euler (y, x, 0);

			distanceMaxZoom -= Input.GetAxis ("Mouse ScrollWheel") * 5.0f;
			if (distanceMaxZoom > distanceMax) {
				distanceMaxZoom = distanceMax;
			}
			if (distanceMaxZoom < distanceMin) {
				distanceMaxZoom = distanceMin;
			}

			distance = Mathf.Clamp (distance, distanceMin, distanceMaxZoom);

			negDistance = new Vector3 (0.0f, 0.0f, -distance);
			position = rotation * negDistance + target.position;

			FlyCameraObject.transform.position = position;
			FlyCameraObject.transform.rotation = rotation;
		}

	/// <summary>
	/// Wraps the angle by one turn when it passes ±360, then clamps; for example 370 becomes 10
	/// before the clamp.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp(angle, min, max);
	}
}
