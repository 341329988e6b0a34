/*
 * setEnable hides this GameObject by deactivating it, and Start and Update do nothing.
 */
using UnityEngine;

public class balls_text : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void setEnable()
    {
        gameObject.SetActive(false);
    }
}
