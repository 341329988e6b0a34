/*
 * Jitters the local position within a sphere of radius shakeAmount while shake counts down; shake
 * 0.5 with decreaseFactor 1 lasts half a second, then the position is restored.
 */
using UnityEngine;

public class camera_shake : MonoBehaviour {
	public float shake = 0;
	public float shakeAmount = 0.05f;
	public float decreaseFactor = 1f;
	Vector3 originalPos;

	void Start () {
		originalPos = transform.localPosition;
	}
	
	void Update () {
		if (shake > 0)
		{
			transform.localPosition = originalPos +
				Random.insideUnitSphere * shakeAmount;
			shake -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			shake = 0f;
			transform.localPosition = originalPos;
		}
	}
}
