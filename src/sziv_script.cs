/*
 * Each time it is enabled, the object hides itself after 2.8 seconds.
 */
using System.Collections;
using UnityEngine;

public class sziv_script : MonoBehaviour
{
	IEnumerator activate()
	{
		yield return new WaitForSeconds (2.8f);
		gameObject.SetActive (false);
	}

	void OnEnable()
	{
		StartCoroutine(activate());
	}


	void Update()
	{
	}
}
