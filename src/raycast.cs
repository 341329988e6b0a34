/*
 * Each frame casts an unlimited forward ray and stores the hit distance in static distance3; a
 * miss keeps the previous value, which starts at 5.
 */
using UnityEngine;

public class raycast : MonoBehaviour {


	private RaycastHit hit;
	public static float distance3 = 5f;

	void Start () {
	}

	void Update () {
		if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit)) {
			distance3 = hit.distance;
		}
	}
}
