/*
 * Shows a popup that lists the player's value for each body part as a score out of 1000, but only
 * when neither the level selector nor the ATM panel is open. show() plays the open sound,
 * activates this object, fills every text from PlayerObject.Player and hides the game controls
 * through GameLogic. Deactivating the object by any means plays the close sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class player_datas : MonoBehaviour {

	/// <summary>
	/// Supplies the body values and, through its own GameLogic, the sound effects; the separate
	/// GameLogic field below is used only to hide the controls.
	/// </summary>
	public playerObject PlayerObject;
	public gameLogic GameLogic;

	public Text txt_abs;
	public Text txt_neck;
	public Text txt_back;
	public Text txt_hip;
	public Text txt_left_shoulder;
	public Text txt_left_biceps;
	public Text txt_left_triceps;
	public Text txt_left_forearm;
	public Text txt_left_calf;
	public Text txt_left_thigh;
	public Text txt_chest;
	public Text txt_right_shoulder;
	public Text txt_right_biceps;
	public Text txt_right_triceps;
	public Text txt_right_forearm;
	public Text txt_right_calf;
	public Text txt_right_thigh;
	
	public GameObject go_levelSelector;
	public GameObject go_ATM;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void show() {
		// The open sound plays before the panel check, so it also plays when the popup stays
		// closed.
		PlayerObject.GameLogic.SFX.PopupOpen ();

		// The popup opens only when both other panels are inactive.
		if (!go_levelSelector.activeSelf && !go_ATM.activeSelf) {
			gameObject.SetActive (true);

			Debug.Log ("CHEST = " + PlayerObject.Player.chest);

			// Each value is multiplied by 10 and truncated toward zero: abs 45.67 becomes 456.7
			// and shows "456/1000", and a value of 100 shows "1000/1000".
			txt_abs.text = ((int)(PlayerObject.Player.abs*10)).ToString() + "/1000";
			txt_neck.text = ((int)(PlayerObject.Player.neck*10)).ToString()+ "/1000";
			txt_back.text = ((int)(PlayerObject.Player.back*10)).ToString()+ "/1000";
			txt_hip.text = ((int)(PlayerObject.Player.hip*10)).ToString()+ "/1000";
			
			txt_left_shoulder.text = ((int)(PlayerObject.Player.left_shoulder*10)).ToString()+ "/1000";
			txt_left_biceps.text = ((int)(PlayerObject.Player.left_biceps*10)).ToString()+ "/1000";
			txt_left_triceps.text = ((int)(PlayerObject.Player.left_triceps*10)).ToString()+ "/1000";
			txt_left_forearm.text = ((int)(PlayerObject.Player.left_forearm*10)).ToString()+ "/1000";
			txt_left_calf.text = ((int)(PlayerObject.Player.left_calf*10)).ToString()+ "/1000";
			txt_left_thigh.text = ((int)(PlayerObject.Player.left_thigh*10)).ToString()+ "/1000";
			txt_chest.text = ((int)(PlayerObject.Player.chest*10)).ToString()+ "/1000";
			
			txt_right_shoulder.text = ((int)(PlayerObject.Player.right_shoulder*10)).ToString()+ "/1000";
			txt_right_biceps.text = ((int)(PlayerObject.Player.right_biceps*10)).ToString()+ "/1000";
			txt_right_triceps.text = ((int)(PlayerObject.Player.right_triceps*10)).ToString()+ "/1000";
			txt_right_forearm.text = ((int)(PlayerObject.Player.right_forearm*10)).ToString()+ "/1000";
			txt_right_calf.text = ((int)(PlayerObject.Player.right_calf*10)).ToString()+ "/1000";
			txt_right_thigh.text = ((int)(PlayerObject.Player.right_thigh*10)).ToString()+ "/1000";

			GameLogic.showHideControls (false);
		}
	}

	/// <summary>
	/// Runs whenever this object is deactivated, whoever deactivates it, so every way of closing
	/// the popup plays the close sound.
	/// </summary>
	void OnDisable() {
		PlayerObject.GameLogic.SFX.PopupClose ();
	}

}
