using UnityEngine;
using UnityEngine.UI;

public class reps : MonoBehaviour {

    public Text txt_rep;
    public edzes EdzesObject;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void setText()
    {
        txt_rep.text = EdzesObject.reps.ToString();
    }
}
