/*
 * Deactivates its object after three seconds, counting down with frame time.
 */
using UnityEngine;
using UnityEngine.UI;

public class txt_edzes : MonoBehaviour
{
	Animator anim;
	float timeLeft=3f;

	void Start()
	{
		anim = GetComponent<Animator>();
	}

	void Update()
	{
		timeLeft -= Time.deltaTime;

		if (timeLeft < 0) 
		{
			gameObject.SetActive (false);
		}
	}
}
