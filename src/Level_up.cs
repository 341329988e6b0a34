using UnityEngine;
using UnityEngine.UI;

public class level_up : MonoBehaviour {


	public rewards Rewards;
	public gameLogic GameLogic;

	public GameObject go_confetti;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Show_Level_Up() {
		gameObject.SetActive(true);
		GameLogic.SFX.PopupLevelUp();
		go_confetti.SetActive(true);
	}

	public void endLevelUpScreen() {
		go_confetti.SetActive(false);


		Rewards.showLevelSelector();

		gameObject.SetActive(false);
	}
}
