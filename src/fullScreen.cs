using UnityEngine;

public class fullScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		this.gameObject.transform.localScale = new Vector3(Screen.width,Screen.height,0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
