/*
 * Click shows disabled_gameObject when _enabled is set and enabled_gameObject otherwise;
 * OnValidate routes inspector edits through the logging Enabled setter.
 */
using UnityEngine;

[System.Serializable]
public class coin_class : MonoBehaviour {
	public GameObject szines_coin;
	public GameObject disabled_gameObject;
	public GameObject enabled_gameObject;

	[SerializeField]
	public bool _enabled;

	public bool Enabled {
		set {
			Debug.Log ("set" + ": " + value);
			_enabled = value;
		}
	}

	public void Click () {
		if (_enabled) {
			disabled_gameObject.SetActive (true);
		} else {
			enabled_gameObject.SetActive (true);
		}
	}

	void OnValidate () {
		Enabled = _enabled;
	}
}
