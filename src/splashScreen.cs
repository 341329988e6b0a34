using UnityEngine;

 

public class splashScreen : MonoBehaviour
{
    public string sceneToLoad;
    public float delayTime;
    float time;
	// Use this for initialization
	void Start()
    {
        bl_SceneLoaderUtils.GetLoader.LoadLevel("main");
	}
	
	// Update is called once per frame
	void Update() {

        

    }
}
