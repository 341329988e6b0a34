/*
 * Eases a bar toward value divided by MaxValue: the Value setter shows the number followed by " %"
 * and stores the target, and every frame the content image's x scale moves part of the way toward
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

public class script_HUD : MonoBehaviour {

	float fillamount;
	[SerializeField]
	float lerpSpeed;
	
	[SerializeField]
	Image content;
	
	[SerializeField]
	Text valueText;

	public float MaxValue {get; set;}
	
	public float Value {
		set{

			valueText.text = value + " %";
			// MaxValue must be set before Value, or the mapping divides by zero; value 50 with
			// MaxValue 100 gives a target of 0.49999.
			fillamount = Map(value-0.001f, 0, MaxValue, 0, 1);
		}
	}
	
	void Start () {
		Vector3 scale = new Vector3(0, 1, 1);
		content.transform.localScale = scale;
		handlebar ();
	}
	
	// Update is called once per frame
	void Update () {
		handlebar ();
	}
	
	void handlebar () {
		if (fillamount != content.fillAmount) {
			Vector3 scale = new Vector3 (fillamount, 1, 1);
			// Each frame covers Time.deltaTime * lerpSpeed of the remaining gap, so the bar slows
			// as it nears the target.
			content.transform.localScale = Vector3.Lerp (content.transform.localScale, scale, Time.deltaTime * lerpSpeed);
		}
	}
	
	float Map (float value, float inMin, float inMax, float outMin, float outMax) {
		return (value - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
	}
}
