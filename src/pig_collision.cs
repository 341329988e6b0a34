/*
 * Hides the child named "coin" under COIN while a collider named "EN" is inside this trigger, and
 * shows it again when that collider leaves.
 */
using UnityEngine;

public class pig_collision : MonoBehaviour {

	public GameObject COIN;
	
	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter(Collider col) {
		if(col.gameObject.name == "EN"){
			ShowHide(false);
        }
    }

    void OnTriggerExit(Collider col) {
    	if(col.gameObject.name == "EN"){
        	ShowHide(true);
		}
	}

	void ShowHide (bool value) {
		Transform coin = COIN.transform.Find("coin");

        if(coin != null){
        	coin.gameObject.SetActive(value);
        }
   	}
}
