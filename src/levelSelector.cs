/*
 * Lets the player pick a level of one training. showLevelSelector loads that training's five
 * levels from SPrefs strings of the form "enabled_stars" and displays level 1. next and prev wrap
 * through 1..5, and loadLevel refreshes the description and stars. inditClick needs at least 20
 * health and then either starts the training, offers a one-diamond unlock when the previous level
 * is open, or asks for the previous level first. unlockLevel saves the level and reloads the
 * display.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;


public class levelSelector : MonoBehaviour {



	public playerObject PlayerObject;

	public edzes EdzesObject;

	public GameObject go_cant_train_energie;

	private int adshowNum;
	int x;


	public bool levelSelectorActive=false;

	public int EdzesNum=1;

	public int EdzesLevelNum=1;
	public int starsNum;


	/// <summary>
	/// Holds the five level states of one training.
	/// </summary>
	[System.Serializable]
	public class Edzes
	{
		public Level level1;
		public Level level2;
		public Level level3;
		public Level level4;
		public Level level5;
	}
	
	/// <summary>
	/// enabled is treated as unlocked only when it equals 1; stars drives 0 to 3 star icons.
	/// </summary>
	public class Level
	{
		public int enabled;
		public int stars;
		
		public Level(int e,int s) 
		{
			enabled = e;
			stars = s;
		}
	}
	
	/// <summary>
	/// Indexed directly by the 1-based training number, so slot 0 stays empty. showLevelSelector
	/// rebuilds the array and fills only the selected slot.
	/// </summary>
	Edzes[] edzes;
	

	public Text txt_fejlec;
	public Text txt_leiras;
	public Text txt_level;
	public Text txt_cant;
	
	public Text txt_izom_1;
	public Text txt_izom_1_value;

	public Text txt_izom_2;
	public Text txt_izom_2_value;

	public Text txt_izom_3;
	public Text txt_izom_3_value;

	public Text txt_healthPlus_value;

	public Text txt_cant_diamond;
	
	public Text txt_wantto;
	
	public GameObject go_cant;
	public GameObject go_cant_diamond;
	public GameObject go_wantto;
	
	public GameObject go_disabled;
	
	public GameObject go_stars;
	public GameObject go_star1;
	public GameObject go_star2;
	public GameObject go_star3;
	
	public GameObject go_next;
	public GameObject go_prev;
	
	public edzesAdatok EdzesAdatdok;

	private int[] _edzes;


	void OnEnable() {
		PlayerObject.GameLogic.SFX.PopupOpen();
	}

	void OnDisable() {
		PlayerObject.GameLogic.SFX.PopupClose();
	}



	public void showLevelSelector(int EdzesValue) {
		levelSelectorActive=true;
		Debug.Log("showLevelSelector");
		EdzesNum=EdzesValue;
		EdzesLevelNum=1;
		Debug.Log("edzesNum: "  + EdzesNum);
		


		// Length 16 allows training numbers 1..15. The data list below is indexed by EdzesNum-1.
		edzes=new Edzes[16];
		edzes[EdzesNum]=new Edzes();
		loadAllEdzesLevel();
		

		loadLevel(EdzesLevelNum);

		txt_fejlec.text=EdzesAdatdok.EdzesAdatok[EdzesNum-1].edzesNev;

		go_wantto.SetActive(false);
		go_cant.SetActive(false);

		EdzesObject.go_TAKARO.SetActive(false);

		EdzesObject.Anim_NO_HUMAN.SetInteger("AnimEdzesNum",0);
		EdzesObject.Anim_NO_HUMAN.Play("anim_default",0,0);
		EdzesObject.Anim_NO_HUMAN.speed=1;
		PlayerObject.go_player_tohide.SetActive(true);
		Debug.Log("AnimEdzesNum_0");
	

		gameObject.SetActive(true);

		adshowNum++;

		if (adshowNum==1) {
			if (!PlayerObject.Player.noAds) {
			}
		}
		else if (adshowNum==3) {
			adshowNum=0;
		}

	}
	
	public void Close() {
		levelSelectorActive=false;
		gameObject.SetActive(false);

	}
	
	
	

	/// <summary>
	/// Reads every level into the current slot and then redraws the current level, which is how
	/// unlockLevel refreshes the view.
	/// </summary>
	private void loadAllEdzesLevel() {

		_edzes=loadEdzes(EdzesNum,1) ;
		edzes[EdzesNum].level1 = new Level(_edzes[0], _edzes[1]);

		_edzes=loadEdzes(EdzesNum,2) ;

		edzes[EdzesNum].level2= new Level(_edzes[0], _edzes[1]);
		
		
		_edzes=loadEdzes(EdzesNum,3) ;

		edzes[EdzesNum].level3= new Level(_edzes[0], _edzes[1]);

		_edzes=loadEdzes(EdzesNum,4) ;

		edzes[EdzesNum].level4 = new Level(_edzes[0], _edzes[1]);

		_edzes=loadEdzes(EdzesNum,5) ;

		
		edzes[EdzesNum].level5= new Level(_edzes[0], _edzes[1]);

		loadLevel(EdzesLevelNum);
	}
	
	

	// Update is called once per frame
	void Update () {
		

		

		
	}
	
	
	/// <summary>
	/// Wraps from level 5 back to level 1. prevLevel wraps from 1 to 5.
	/// </summary>
	public void nextLevel() {

		PlayerObject.GameLogic.SFX.PopupNext_Prev();

		if (EdzesLevelNum<5) {
			EdzesLevelNum++;
		}
		else {
			EdzesLevelNum=1;
		}
		
		loadLevel(EdzesLevelNum);
		
	}
	
	public void prevLevel() {

		PlayerObject.GameLogic.SFX.PopupNext_Prev();

		if (EdzesLevelNum >1) {
			EdzesLevelNum--;
		}
		else {
			EdzesLevelNum=5;
		}
		loadLevel(EdzesLevelNum);
		
	}
	
	
	/// <summary>
	/// starsNum records how many stars are shown. Values outside 1..3 give 0 stars.
	/// </summary>
	void setStars(int enable,int value) {
		if (enable==1) {
			go_disabled.SetActive(false);
			go_stars.SetActive(true);
			go_star1.SetActive(false);
			go_star2.SetActive(false);
			go_star3.SetActive(false);
			starsNum=0;
			switch (value) {
				
			case 1:
				go_star1.SetActive(true);
				starsNum=1;
				
				break;
			case 2:
				go_star1.SetActive(true);
				go_star2.SetActive(true);
				starsNum=2;
				
				break;
			case 3:
				go_star1.SetActive(true);
				go_star2.SetActive(true);
				go_star3.SetActive(true);
				starsNum=3;

				break;
			}
		}
		else {
			Debug.Log("DISABLED");
			go_disabled.SetActive(true);
			go_stars.SetActive(false);
			
			
		}
	}

	
	/// <summary>
	/// A value outside 1..5 leaves the description and stars unchanged but still updates the level
	/// label and muscle count.
	/// </summary>
	public void loadLevel(int value) {
		switch (value) {
		case 1:
			txt_leiras.text=EdzesAdatdok.EdzesAdatok[EdzesNum-1].edzesSzoveg_level1;
			setStars(edzes[EdzesNum].level1.enabled,edzes[EdzesNum].level1.stars);
			
			break;
		case 2:
			txt_leiras.text=EdzesAdatdok.EdzesAdatok[EdzesNum-1].edzesSzoveg_level2;
			setStars(edzes[EdzesNum].level2.enabled,edzes[EdzesNum].level2.stars);
			
			break;
		case 3:
			txt_leiras.text=EdzesAdatdok.EdzesAdatok[EdzesNum-1].edzesSzoveg_level3;
			setStars(edzes[EdzesNum].level3.enabled,edzes[EdzesNum].level3.stars);
			
			break;
		case 4:
			txt_leiras.text=EdzesAdatdok.EdzesAdatok[EdzesNum-1].edzesSzoveg_level4;
			setStars(edzes[EdzesNum].level4.enabled,edzes[EdzesNum].level4.stars);
			
			break;
		case 5:
			txt_leiras.text=EdzesAdatdok.EdzesAdatok[EdzesNum-1].edzesSzoveg_level5;
			setStars(edzes[EdzesNum].level5.enabled,edzes[EdzesNum].level5.stars);
			
			break;
		}
		
		txt_level.text="LEVEL " + value;
		EdzesObject.countEdzesMuscles();


	    
	}
	
	

	
	/// <summary>
	/// Builds the key from playerpref_edzes, the training number, "_LEVEL" and the level number. A
	/// stored "1_2" becomes [1, 2]. int.Parse throws if any part isn't an integer.
	/// </summary>
	public int[] loadEdzes(int edzes_number,int level_number) {
		
		string s= SPrefs.GetString(PlayerObject.Player.playerpref_edzes + edzes_number + "_LEVEL"+ level_number) ;
		
		var d = s.Split(new char[] { '_' })
			.Select(n => int.Parse(n))
				.ToArray();
		
		return d;
	}
	
	
	
	/// <summary>
	/// The 20 health check is inclusive. Level 1 passes 1 as its "previous" flag, so a locked level
	/// 1 goes straight to the diamond offer.
	/// </summary>
	public void inditClick() {
		if (PlayerObject.health.CurrentVal >= 20f) {

			switch (EdzesLevelNum) {
				
			case 1:
				startEdzes(edzes[EdzesNum].level1.enabled,1);
				break;
			case 2:
				startEdzes(edzes[EdzesNum].level2.enabled,edzes[EdzesNum].level1.enabled);
				break;
			case 3:
				startEdzes(edzes[EdzesNum].level3.enabled,edzes[EdzesNum].level2.enabled);
				break;
			case 4:
				startEdzes(edzes[EdzesNum].level4.enabled,edzes[EdzesNum].level3.enabled);
				break;
			case 5:
				startEdzes(edzes[EdzesNum].level5.enabled,edzes[EdzesNum].level4.enabled);
				break;
			}


		} else {
			
			PlayerObject.GameLogic.SFX.PopupCant();
			go_cant_train_energie.SetActive(true);

			}
		}

	
	/// <summary>
	/// For example, with level 3 locked and level 2 open, 0 diamonds shows the not-enough message
	/// and 1 or more asks for confirmation. A previous flag other than 0 or 1 does nothing.
	/// </summary>
	private void startEdzes(int enabledValueThisLevel,int enabledValuePreviousLevel) {
		if (enabledValueThisLevel==1) {
			PlayerObject.GameLogic.SFX.PopupOpen();
			Debug.Log("levelSeletor.startEdzes");
			startEdzes_edzes();
		}
		else if (enabledValuePreviousLevel==1) {
			if (PlayerObject.diamond<1) {
				PlayerObject.GameLogic.SFX.PopupCant();
				txt_cant_diamond.text="YOU DON'T HAVE ENOUGH DIAMOND!";
				go_cant_diamond.SetActive(true);
			}
			else {
				PlayerObject.GameLogic.SFX.PopupWarning();
				txt_wantto.text="SURE UNLOCK LEVEL " + EdzesLevelNum + "?";
				go_wantto.SetActive(true);
			}
		}
		else if (enabledValuePreviousLevel==0) {
			PlayerObject.GameLogic.SFX.PopupWarning();
			txt_cant.text="FIRST UNLOCK LEVEL " + (EdzesLevelNum-1) + "!";
			go_cant.SetActive(true);
			}
		}
	
	
	/// <summary>
	/// The unlock always costs one diamond through diamondplus. The level is saved as "1_0",
	/// unlocked with no stars.
	/// </summary>
	public void unlockLevel() {
		PlayerObject.GameLogic.SFX.PopupBuy();
		PlayerObject.diamondplus=-1;
		
		go_wantto.SetActive(false);
		saveEdzes(EdzesNum,EdzesLevelNum,1,0);
		loadAllEdzesLevel();
	}
	
	
	/// <summary>
	/// Hides the HUD and this panel before opening the training. Only training numbers 1 to 10 open
	/// anything.
	/// </summary>
	void startEdzes_edzes() {

		EdzesObject.go_HUD.SetActive(false);
		
		gameObject.SetActive(false);

		switch (EdzesNum) {
			
		case 1:
			Debug.Log("levelSeletor.STARTEDZES_edzes_fekvo");
			EdzesObject.Fekvotamasz.Show(EdzesLevelNum);
			break;
		case 2:
			Debug.Log("levelSeletor.STARTEDZES_edzes_huzo");
			EdzesObject.Huzo.Show(EdzesLevelNum);
			break;
		case 3:
			Debug.Log("levelSeletor.STARTEDZES_edzes_biceps");
			EdzesObject.Biceps.Show(EdzesLevelNum);
			break;
		case 4:
			Debug.Log("levelSeletor.STARTEDZES_edzes_abs");
			EdzesObject.Abs.Show(EdzesLevelNum);
			break;
		case 5:
			Debug.Log("levelSeletor.STARTEDZES_edzes_chest");
			EdzesObject.Chest.Show(EdzesLevelNum);
			break;
		case 6:
			Debug.Log("levelSeletor.STARTEDZES_edzes_vall");
			EdzesObject.Vall.Show(EdzesLevelNum);
			break;
		case 7:
			Debug.Log("levelSeletor.STARTEDZES_edzes_triceps");
			EdzesObject.Triceps.Show(EdzesLevelNum);
			break;
		case 8:
			Debug.Log("levelSeletor.STARTEDZES_edzes_comb");
			EdzesObject.Comb.Show(EdzesLevelNum);
			break;
		case 9:
			Debug.Log("levelSeletor.STARTEDZES_edzes_calf");
			EdzesObject.Calf.Show(EdzesLevelNum);
			break;
		case 10:
			Debug.Log("levelSeletor.STARTEDZES_edzes_running");
			EdzesObject.Runnging.Show(EdzesLevelNum);
			break;
		}
		
	}
	
	
	/// <summary>
	/// For example, (2, 3, 1, 0) writes "1_0" under the key for training 2, level 3.
	/// </summary>
	public void saveEdzes(int edzes_number,int level_number,int megvan,int stars_number) { 
		
		SPrefs.SetString(PlayerObject.Player.playerpref_edzes + edzes_number + "_LEVEL"+ level_number,megvan+"_"+stars_number);
		
	}
	
	/// <summary>
	/// For trainings 1 to 15 it writes level 1 as unlocked and levels 2 to 5 as locked, all with 0
	/// stars, overwriting any saved progress.
	/// </summary>
	public void saveAllEdzesDefault() {
		
		
		edzes=new Edzes[16];
		
		for (int i=1;i<edzes.Length;i++) {
			edzes[i]=new Edzes();
			
			edzes[i].level1 = new Level(1, 0);
			
			edzes[i].level2= new Level(0, 0);
			
			edzes[i].level3= new Level(0, 0);
			
			edzes[i].level4 = new Level(0, 0);
			
			edzes[i].level5= new Level(0, 0);
			
			saveEdzes(i,1,edzes[i].level1.enabled,edzes[i].level1.stars);
			saveEdzes(i,2,edzes[i].level2.enabled,edzes[i].level2.stars);
			saveEdzes(i,3,edzes[i].level3.enabled,edzes[i].level3.stars);
			saveEdzes(i,4,edzes[i].level4.enabled,edzes[i].level4.stars);
			saveEdzes(i,5,edzes[i].level5.enabled,edzes[i].level5.stars);
			
		}
	}
	
	
	

}
