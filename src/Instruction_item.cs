/*
 * Shows one training level inside an upgrade list. On enable it asks Upgrade for this level's
 * enabled flag, star count and diamond cost, then shows the stars or a lock with the price. A
 * click opens the training if the level is enabled. Otherwise it checks that the previous level is
 * unlocked and that enough diamonds are held before asking Upgrade to show the purchase dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class instruction_item : MonoBehaviour {


	public upgrade Upgrade;

	public edzes Edzes;


	public GameObject img_disable;
	public GameObject go_star1;
	public GameObject go_star2;
	public GameObject go_star3;
	
	
	public Text txt_diamond;
	
	public GameObject pipa;
	
	public int upgradeNumber;
	public int levelNumber;
	
	
	
	public GameObject go_cantTrain_level;
	public Text txt_cantTrain_level;
	
	
	
	/// <summary>
	/// From LoadUpgrade: [0] is the enabled flag (1 means unlocked), [1] is stars and [2] is the
	/// diamond cost.
	/// </summary>
	int[] upgrade_=new int[5];

	void Start () {

	}

	void Update () {
	
	}



	void OnEnable() {
		// Overwritten from Upgrade on every enable, so any inspector value is replaced.
		upgradeNumber=Upgrade.upgradeNumber;
		upgrade_=Upgrade.LoadUpgrade(upgradeNumber,levelNumber);
		setInstructionItem(upgrade_[0],upgrade_[1],upgrade_[2]);

		Debug.Log("xx " + upgrade_[0]);

	}
	
	
	
	
	
	/// <summary>
	/// A star count outside 1..3 shows no stars. The diamond label appears only when the level is
	/// locked and its cost is above zero.
	/// </summary>
	public void setInstructionItem(int enabled,int stars,int diamonds) {
		go_star1.SetActive(false);
		go_star2.SetActive(false);
		go_star3.SetActive(false);
		if (enabled==1) {
			img_disable.SetActive(false);
			txt_diamond.transform.parent.gameObject.SetActive(false);

			switch (stars) {
				
			case 1:
				go_star1.SetActive(true);
				break;
			case 2:
				go_star1.SetActive(true);
				go_star2.SetActive(true);
				break;
			case 3:
				go_star1.SetActive(true);
				go_star2.SetActive(true);
				go_star3.SetActive(true);
				break;
			}
		}
		else {
			img_disable.SetActive(true);
			
			if (diamonds>0) {
				txt_diamond.transform.parent.gameObject.SetActive(true);
				txt_diamond.text="x " + diamonds;
			}	
		}				
	}
	
	
	
	
	public void showEdzes() {
		if (upgrade_[0]==1) {
			showTraining();
			
		}
		else {
			Debug.Log("U: " + upgradeNumber + ", L: " + levelNumber);
			int[] pupp=Upgrade.LoadUpgrade(upgradeNumber,levelNumber-1);
			Debug.Log(pupp[0] + "," + pupp[1] + "," + pupp[2]); 
			if (pupp[0]==1) {
				// Having exactly the cost is enough to proceed.
				if (Upgrade.PlayerObject.diamond>=upgrade_[2]) {				
					Upgrade.showBuyLevel(upgradeNumber,levelNumber);
				}
				else {
					Edzes.CantTrain_diamond.SetActive(true);
				}
			}
			else {
				go_cantTrain_level.SetActive(true);
				txt_cantTrain_level.text="FIRST UNLOCK LEVEL " + (levelNumber-1);
				
			}
		}	
	}

	
	
	
	
	
	
	
	
	/// <summary>
	/// Only upgrade numbers 1 to 3 open a training. Any other number just hides the Upgrade panel.
	/// </summary>
	void showTraining() {
		switch (upgradeNumber) {
		case 1:
			Debug.Log("show_fekvotamsz");
			Edzes.Fekvotamasz.Show(levelNumber);
			break;
		case 2:
			Debug.Log("show_huzo");
			Edzes.Huzo.Show(levelNumber);
			break;
		case 3:
			Debug.Log("show_biceps");
			Edzes.Biceps.Show(levelNumber);
			break;

		}

		Upgrade.gameObject.SetActive(false);
		}

}
