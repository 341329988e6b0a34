using UnityEngine;

public class camera_shake : MonoBehaviour {
	public float shake = 0;
	public float shakeAmount = 0.05f;
	public float decreaseFactor = 1f;

	void Start () {	}
	
	void Update () {
		if (shake > 0)
		{
			transform.localPosition = transform.localPosition +
				Random.insideUnitSphere * shakeAmount;
			shake -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			shake = 0f;
		}
	}
}
