/*
 * Drives the character creator. Start uses the static isCharacterCreatorShow to decide whether the
 * panel opens; when it does, Start slows the camera, hides the HUD and sets every muscle value to
 * 1 for the preview. While the panel is active, Update copies the four face sliders into Player
 * each frame, and the three tab methods switch exclusively between the skin, face and hair panels.
 * SaveCharacter saves the look, resets all game data and unlock flags for a new game, then closes
 * the panel and opens the first dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerCreator : MonoBehaviour {
public playerObject PlayerObject;
public levelSelector LevelSelector;
public GameObject HUD;

public GameObject go_skincolor;
public GameObject go_face;
public GameObject go_hair;

public Slider slider_eye;
public Slider slider_nose_width;
public Slider slider_mouth_width;
public Slider slider_chin_width;

/// <summary>
/// Being static, the value outlives this component and scene reloads. Start reacts to 1 (show) and
/// 0 (hide); any other value, such as the default 2, leaves the panel's active state unchanged.
/// </summary>
public static int isCharacterCreatorShow = 2;

public gameLogic GameLogic;

void Start () {
	go_skincolor.SetActive(false);
	go_face.SetActive(false);
	go_hair.SetActive(false);

	if(isCharacterCreatorShow == 1){
		GameLogic.main_camera.speedFactor = 0.05f;
		HUD.SetActive(false);

		PlayerObject.Player.abs = 1;
    	PlayerObject.Player.neck = 1;
        PlayerObject.Player.back = 1;
        PlayerObject.Player.hip = 1;
        PlayerObject.Player.left_shoulder = 1;
        PlayerObject.Player.left_biceps = 1;
        PlayerObject.Player.left_triceps = 1;
        PlayerObject.Player.left_forearm = 1;
        PlayerObject.Player.left_calf = 1;
        PlayerObject.Player.left_thigh = 1;
        PlayerObject.Player.chest = 1;
        PlayerObject.Player.right_shoulder = 1;
        PlayerObject.Player.right_biceps = 1;
        PlayerObject.Player.right_triceps = 1;
        PlayerObject.Player.right_forearm = 1;
        PlayerObject.Player.right_calf = 1;
        PlayerObject.Player.right_thigh = 1;

		PlayerObject.Player.hairColorNum = 1;
        PlayerObject.Player.facialHairColorNum = 1;

		PlayerObject.Player.quality = 2;

		gameObject.SetActive(true);
	} else if(isCharacterCreatorShow == 0){
		gameObject.SetActive(false);
	}
	// Runs in every branch, so the skin color tab is always the first one shown, with the open
	// sound.
	showSkinColor();
}

/// <summary>
/// While the panel is active, the sliders are the only source of these four values; anything else
/// that writes Player.eye and the others is overwritten on the next frame.
/// </summary>
void Update () {
	PlayerObject.Player.eye = slider_eye.value;
	PlayerObject.Player.nose = slider_nose_width.value;
	PlayerObject.Player.mouth = slider_mouth_width.value;
	PlayerObject.Player.chin = slider_chin_width.value;
}

/// <summary>
/// The look values are saved first; then the health and money deltas, muscles, nutrition, unlocks,
/// equipment, colors and settings are reset to their starting state.
/// </summary>
public void SaveCharacter(){
	PlayerObject.Player.SaveMaleFemale(1);

	//save skinColor
	PlayerObject.Player.SaveSkinColor(PlayerObject.Player.skinColorNum);

	//save Eyes, nose, mouth, chin
	PlayerObject.Player.save_Eye();
	PlayerObject.Player.save_Nose();
	PlayerObject.Player.save_Mouth();
	PlayerObject.Player.save_Chin();

	saveHairs();
	saveFacialHairs();

	//save Hairs
	PlayerObject.Player.SaveHair(PlayerObject.Player.hairNum);
	PlayerObject.Player.SaveHairColor(PlayerObject.Player.hairColorNum);
	PlayerObject.Player.SaveFacialHair(PlayerObject.Player.facialHairNum);
	PlayerObject.Player.SaveFacialHairColor(PlayerObject.Player.facialHairColorNum);

	//game data
	PlayerObject.healthplus = 100;
	PlayerObject.moneyplus = 0;

	// Every muscle value starts the game at 60, replacing the 1 used during creation.
	float edzestervek_number = 60f;
	PlayerObject.Player.abs = edzestervek_number;
    PlayerObject.Player.neck = edzestervek_number;
    PlayerObject.Player.back = edzestervek_number;
    PlayerObject.Player.hip = edzestervek_number;
    PlayerObject.Player.left_shoulder = edzestervek_number;
    PlayerObject.Player.left_biceps = edzestervek_number;
    PlayerObject.Player.left_triceps = edzestervek_number;
    PlayerObject.Player.left_forearm = edzestervek_number;
    PlayerObject.Player.left_calf = edzestervek_number;
    PlayerObject.Player.left_thigh = edzestervek_number;
    PlayerObject.Player.chest = edzestervek_number;
    PlayerObject.Player.right_shoulder = edzestervek_number;
    PlayerObject.Player.right_biceps = edzestervek_number;
    PlayerObject.Player.right_triceps = edzestervek_number;
    PlayerObject.Player.right_forearm = edzestervek_number;
    PlayerObject.Player.right_calf = edzestervek_number;
    PlayerObject.Player.right_thigh = edzestervek_number;
	PlayerObject.Player.set_edzes_fekvotamasz (0);

	PlayerObject.Player.set_noAds(false);

	PlayerObject.Player.nutrition_number = 0;
	PlayerObject.Player.nutrition_value = 0;
	PlayerObject.Player.SaveNutrition(PlayerObject.Player.nutrition_number, PlayerObject.Player.nutrition_value);

	//Hairs, FacialHairs levels saving
	saveAllHairLevels();

    //Hats, Pants, Shoes, Sunglass saving
    PlayerObject.Player.hatNum = 1;
    PlayerObject.Player.SaveHat(1);
    saveHats();

    PlayerObject.Player.pantsNum = 1;
    PlayerObject.Player.SavePants(1);
    savePants();

    PlayerObject.Player.shoeNum = 1;
    PlayerObject.Player.SaveShoe(1);
    saveShoes();

    PlayerObject.Player.sunglassNum = 1;
    PlayerObject.Player.SaveSunglass(1);
    saveSunglasses();

    //kieg colors
    PlayerObject.Player.SaveShoeColor(1, 3);
    PlayerObject.Player.SaveSunglassColor(1, 1);
    PlayerObject.Player.SavePantsColor(1, 1);
    PlayerObject.Player.SaveHatColor(1, 1);

    PlayerObject.Player.save_GirlsDefault();
    PlayerObject.Player.save_BallsDefault();
    LevelSelector.saveAllEdzesDefault();
    PlayerObject.Upgrade.SaveUpgrade1();
    PlayerObject.Player.save_EdzestervekDefault();

    //Quality, music, sfx saving
	PlayerObject.Player.set_quality(PlayerObject.Player.quality);
	PlayerObject.Player.set_music(PlayerObject.Player.music_default);
	PlayerObject.Player.set_sfx(PlayerObject.Player.sfx_default);

	//end, close character creator
	gameObject.SetActive(false);

	GameLogic.dialog_first.SetActive(true);
	GameLogic.main_camera.setMountToPalyer();
	PlayerObject.Player.load_Xp();
}

public void nextSkinColor(){
	PlayerObject.Player.nextSkinColor();
}

/// <summary>
/// A hairNum at or below 1 is set to 3 before Player.prevHair runs, and nextHair resets anything at
/// or above 2 to 0, which keeps the creator's cycling among the low numbers that saveHairs unlocks.
/// </summary>
public void prevHair(){
	PlayerObject.GameLogic.SFX.PopupOpen();
	if(PlayerObject.Player.hairNum <= 1){
		PlayerObject.Player.hairNum = 3;
	}
	PlayerObject.Player.prevHair();
}

public void nextHair(){
	PlayerObject.GameLogic.SFX.PopupOpen();
	if(PlayerObject.Player.hairNum >= 2){
		PlayerObject.Player.hairNum = 0;
	}
	PlayerObject.Player.nextHair();
}

public void nextHairColor(){
	PlayerObject.Player.nextHairColor();
}

public void nextFacialHair(){
	PlayerObject.Player.nextFacialHair();
}

public void nextFacialHairColor(){
	PlayerObject.Player.nextFacialHairColor();
}

public void showSkinColor(){
	PlayerObject.GameLogic.SFX.PopupOpen();

	go_skincolor.SetActive(true);
	go_face.SetActive(false);
	go_hair.SetActive(false);
}

public void showFace(){
	PlayerObject.GameLogic.SFX.PopupOpen();

	go_skincolor.SetActive(false);
	go_face.SetActive(true);
	go_hair.SetActive(false);
}

public void showHair(){
	PlayerObject.GameLogic.SFX.PopupOpen();

	go_skincolor.SetActive(false);
	go_face.SetActive(false);
	go_hair.SetActive(true);
}

public void saveAllHairLevels(){
    saveLevelIsActive(1, 0);
    saveLevelIsActive(2, 0);

    saveFacialLevelIsActive(1, 0);
    saveFacialLevelIsActive(2, 0);
}

/// <summary>
/// Writes 1 for hairs 1 to 3 and 0 for hairs 4 to 9; e.g. hair 2 gets 1 and hair 7 gets 0. The hat,
/// pants, shoe and sunglass loops below follow the same pattern, with only item 1 set.
/// </summary>
public void saveHairs(){
    for (int i = 1; i <= 9; i++)
    {
        if(i <= 3){
            SPrefs.SetInt(PlayerObject.Player.playerpref_hair + "" + i, 1);    
        } else {
            SPrefs.SetInt(PlayerObject.Player.playerpref_hair + "" + i, 0);    
        }
    }
}

public void saveFacialHairs(){
        for (int i = 1; i <= 5; i++)
        {
            if (i == 1)
            {
                SPrefs.SetInt(PlayerObject.Player.playerpref_facialHair + "" + i, 1);
            }
            else {
                SPrefs.SetInt(PlayerObject.Player.playerpref_facialHair + "" + i, 0);
            }
        }
}

/// <summary>
/// Both keys join the menu prefix with the level number, e.g. the prefix plus "2" for level 2.
/// </summary>
private void saveFacialLevelIsActive(int level_number, int active){
    SPrefs.SetInt(PlayerObject.Player.playerpref_facialsmenu + "" + level_number, active);
}

private void saveLevelIsActive(int level_number, int active){
    SPrefs.SetInt(PlayerObject.Player.playerpref_hairsmenu + "" + level_number, active);
}

public void saveHats(){
    for (int i = 1; i <= 4; i++)
    {
        if (i == 1)
        {
            SPrefs.SetInt(PlayerObject.Player.playerpref_hat + "" + i, 1);
        }
        else {
            SPrefs.SetInt(PlayerObject.Player.playerpref_hat + "" + i, 0);
        }
    }
}

public void savePants(){
    for (int i = 1; i <= 4; i++)
    {
        if (i == 1)
        {
            SPrefs.SetInt(PlayerObject.Player.playerpref_pants + "" + i, 1);
        }
        else {
            SPrefs.SetInt(PlayerObject.Player.playerpref_pants + "" + i, 0);
        }
    }
}

public void saveShoes(){
    for (int i = 1; i <= 5; i++)
    {
        if (i == 1)
        {
            SPrefs.SetInt(PlayerObject.Player.playerpref_shoe + "" + i, 1);
        }
        else {
            SPrefs.SetInt(PlayerObject.Player.playerpref_shoe + "" + i, 0);
        }
    }
}

public void saveSunglasses(){
    for (int i = 1; i <= 4; i++)
    {
        if (i == 1)
        {
            SPrefs.SetInt(PlayerObject.Player.playerpref_sunglass + "" + i, 1);
        }
        else {
            SPrefs.SetInt(PlayerObject.Player.playerpref_sunglass + "" + i, 0);
        }
    }
}

void OnDisable () {
	PlayerObject.GameLogic.SFX.PopupClose();
}
}
