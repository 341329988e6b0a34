/*
 * Holds the pending food choice: eatItem fills healthPlus and moneyplus, and saveEat copies them
 * to the player and closes go_wantto.
 */
using UnityEngine;

public class eat : MonoBehaviour {
	public playerObject PlayerObject;
	public GameObject go_wantto;
	public int healthPlus;
	public int moneyplus;

	void OnEnable(){
		PlayerObject.GameLogic.SFX.PopupOpen ();
	
	}

	void OnDisable(){
		PlayerObject.GameLogic.SFX.PopupClose ();
	}

	
	
	public void saveEat(){
		PlayerObject.healthplus=healthPlus;
		PlayerObject.moneyplus=moneyplus;
		go_wantto.SetActive (false);
	}

}
