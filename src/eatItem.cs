/*
 * Drives one food entry. OnEnable fills its labels and locks it below its required level.
 * showWantToEat either stages its values on the shared eat object and opens the confirmation, or
 * shows a can't-afford popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class eatItem : MonoBehaviour {
	public int eat_LVL;
	public int healthPlus;
	public int moneyplus;
	public string eat_name=string.Empty;
	public Text txt_name;
	public Text txt_health;
	public Text txt_money;
	public Button go_item;
	public GameObject btn_buy;
	public GameObject go_Cant;
	public GameObject LVL_panel;
	public Text LVL_panel_text;
	public eat Eat;

	private int LVL;


	// Use this for initialization
	void Start () {
	
	}

	void OnEnable(){
		txt_name.text = eat_name;
		txt_health.text = healthPlus.ToString()+"%";
		// moneyplus is added to money, so a price is negative and shown without its sign; zero
		// shows the video label instead.
		if(moneyplus==0){
			txt_money.text = "WATCH VIDEO";
		}else{
			txt_money.text = Mathf.Abs(moneyplus).ToString ();
		}
		// The lock is cleared first and reapplied on each enable, so an entry unlocks once
		// Player.level reaches eat_LVL.
		go_item.interactable=true;
		btn_buy.SetActive (true);
		LVL_panel.SetActive (false);
		Debug.Log ("eatlevel: "+Eat.PlayerObject.Player.level);
		if (Eat.PlayerObject.Player.level < eat_LVL) {
				go_item.interactable=false;
				btn_buy.SetActive (false);
				LVL_panel.SetActive (true);
				LVL_panel_text.text = "LVL "+eat_LVL.ToString ();
		}
	}
	
	public void showWantToEat(){
		float actualMoney = Eat.PlayerObject.money;
		float future = actualMoney + moneyplus;
		
		// For example, money 50 with moneyplus -80 gives -30 and opens go_Cant; ending at exactly
		// 0 is allowed.
		if (future >= 0) {
			Eat.healthPlus=healthPlus;
			Eat.moneyplus=moneyplus;
			Eat.go_wantto.SetActive (true);
		Eat.PlayerObject.GameLogic.SFX.PopupWarning ();
		} else {
			go_Cant.SetActive(true);
			Eat.PlayerObject.GameLogic.SFX.PopupCant();
		}
	}
	
	
	
	public void HideWantCant(){
		go_Cant.SetActive (false);
		Eat.go_wantto.SetActive (false);
	}

	// Update is called once per frame
	void Update () {

	}
}
