/*
 * One entry in the hair menu that shows itself locked or unlocked from an SPrefs flag per level.
 * On click it either opens the hair or hair-color screen, or stages a diamond purchase in
 * hairMenu, which saveLevel then completes.
 */
using UnityEngine;
using UnityEngine.UI;

public class hairMenuItem : MonoBehaviour {
	public int menuItemLevel;
	public int menuDiamond;
	public hairMenu HairMenu;
	public Button btn_level;
	public GameObject go_Disable;
	public Text txt_diamond;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnEnable(){
		showHairMenu();
	}

	#region functions
	void showHairMenu(){
		
		// Only a stored 1 counts as unlocked here, while hairMenuClick treats only 0 as locked.
		if(hairLevelIsActive(menuItemLevel)==1){
			go_Disable.SetActive(false);
			txt_diamond.transform.parent.gameObject.SetActive(false);
		}else{
			go_Disable.SetActive(true);
			txt_diamond.text = menuDiamond.ToString();
		}
	}
	public void hairMenuClick(){
		if(hairLevelIsActive(menuItemLevel)==0){
			Debug.Log("1");
			// Levels unlock in order: level 3 can be bought only once level 2 is stored as 1.
			if( menuItemLevel==1 || (menuItemLevel>1 && hairLevelIsActive(menuItemLevel-1)==1)){
				if(HairMenu.PlayerObject.diamond<menuDiamond){
					HairMenu.go_hairmenu_diamond.SetActive(true);
				}else{
					// hairMenu.saveLevel reads these staged values to charge and store the unlock.
					HairMenu.active = 1;
					HairMenu.level = menuItemLevel;
					HairMenu.diamond = menuDiamond;
					HairMenu.go_hairmenu_buy.SetActive(true);
				}
				
			}else{
				HairMenu.go_hairmenu_level.SetActive(true);
				switch(menuItemLevel){
					case 2: HairMenu.txt_needLevel.text = "YOU NEED TO BUY HAIRDRESSER";
					break;
				}
			}
		}else{
			switch(menuItemLevel){
				// Level 1 opens the hair screen, level 2 the color screen; other levels do
				// nothing.
				case 1:showHair();break;
				case 2:showHairColor();break;
			}
		}
	}
	public void showHair(){
		HairMenu.go_hair.SetActive(true);
		HairMenu.gameObject.SetActive(false);
	}
	public void showHairColor(){
		HairMenu.go_hairColor.SetActive(true);
		HairMenu.gameObject.SetActive(false);
	}

	/// <summary>
	/// Reads the flag stored at prefix plus level number; 1 means unlocked.
	/// </summary>
	public int hairLevelIsActive(int level_number){
		int value = SPrefs.GetInt(HairMenu.PlayerObject.Player.playerpref_hairsmenu+string.Empty+level_number);

		return value;
	}
	public void saveLevel(){
		HairMenu.saveLevel();
	}
	private void saveFacialLevelIsActive(int level_number,int active){
		HairMenu.PlayerObject.diamondplus = -menuDiamond;
		SPrefs.SetInt(HairMenu.PlayerObject.Player.playerpref_facialsmenu+string.Empty+level_number,active);
	}
	private void saveLevelIsActive(int level_number,int active){
		HairMenu.PlayerObject.diamondplus = -menuDiamond;
		SPrefs.SetInt(HairMenu.PlayerObject.Player.playerpref_hairsmenu+string.Empty+level_number,active);
	}

	#endregion
}
