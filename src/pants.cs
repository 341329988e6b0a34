/*
 * Runs the pants shop screen. OnEnable copies the per-item level and price fields into arrays,
 * takes a snapshot of the player's saved pants and colors, and shows the current item. Next and
 * prev step Player.pantsNum and call switchpants, which hides every control and lets showpants
 * choose between a locked label, buy controls, Use or Set Color. Buying or confirming saves the
 * pants and colors and moves the snapshot to the new choice, back restores the snapshot colors,
 * and close reloads the saved pants before hiding the screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class pants : MonoBehaviour {
public playerObject PlayerObject;
public flycamera main_camera;


public GameObject img_new;
public GameObject go_disabled;
public Text txt_disabled;
public GameObject pantsColorDialog;
public GameObject pantsDialog;
public GameObject go_coin;
public GameObject go_use;
public GameObject go_setcolor;
public GameObject go_buy;
public GameObject go_buycolor;
public GameObject go_ok;
public Text txt_pants;
public Text txt_price;
public GameObject go_wanttobuy;
public GameObject go_cantbuy;
/// <summary>
/// Pants number and color indices as they were when the screen opened or last committed; showpants
/// compares against the number to pick Use or Set Color, and back copies the colors back into
/// Player.
/// </summary>
private int originalpantsnumber;
private int originalpantsColornumberPrimary;
private int originalpantsColornumberSecondary;
public Text txt_color;

public int pants1Level;
public string pants1Name = "NO pants";
public int pants1Price;
public GameObject go_pants1;

public int pants2Level;
public string pants2Name = "1";
public int pants2Price = 2;
public GameObject go_pants2;

public int pants3Level;
public string pants3Name = "2";
public int pants3Price = 5;
public GameObject go_pants3;

public int pants4Level;
public string pants4Name = "3";
public int pants4Price = 7;
public GameObject go_pants4;


/// <summary>
/// Indexed by pantsNum - 1, so Player.pantsNum must stay within 1 to 4; e.g. pants 3 reads
/// pantsLevels[2] and pantsPrices[2].
/// </summary>
private int[] pantsLevels = new int[4];
private int[] pantsPrices = new int[4];
private GameObject[] pantsObjects;
/// <summary>
/// True sends pantscolor to the primary slot, false to the secondary; it is not reset on enable.
/// </summary>
private bool boolPrimary = true;

void Start () {

}
void Update () {
}

/// <summary>
/// The arrays are refilled on every enable, so inspector values always apply. The snapshot must be
/// taken before switchpants, because showpants reads originalpantsnumber.
/// </summary>
void OnEnable () {
	// Camera space lasts only while the screen is open; close switches the canvas back to overlay.
	PlayerObject.CanvasX.renderMode = RenderMode.ScreenSpaceCamera;

	pantsLevels[0] = pants1Level;
	pantsLevels[1] = pants2Level;
	pantsLevels[2] = pants3Level;
	pantsLevels[3] = pants4Level;
	pantsPrices[0] = pants1Price;
	pantsPrices[1] = pants2Price;
	pantsPrices[2] = pants3Price;
	pantsPrices[3] = pants4Price;

	pantsObjects = new GameObject[4] {go_pants1, go_pants2, go_pants3, go_pants4};

	go_disabled.SetActive(false);

	img_new.SetActive(false);

	main_camera.setMountToCreator();

	pantsColorDialog.SetActive(false);

	originalpantsnumber = PlayerObject.Player.pantsNum;
	originalpantsColornumberPrimary = PlayerObject.Player.pantsColorNumPrimary;
	originalpantsColornumberSecondary = PlayerObject.Player.pantsColorNumSecondary;

	switchpants();

	pantsDialog.SetActive(true);
}

void OnDisable () {
	PlayerObject.GameLogic.SFX.PopupClose();
}

public void nextpants () {
	PlayerObject.Player.nextPants();
	switchpants();
}

public void prevpants () {
	PlayerObject.Player.prevPants();
	switchpants();
}

/// <summary>
/// Shows the lock with the required level and renders the pants with color index 0 in both slots.
/// </summary>
void disable(int level){
	txt_pants.gameObject.SetActive(false);
	go_disabled.SetActive(true);
	txt_disabled.text = "LEVEL " + level;

	PlayerObject.Player.pantsColor(0, 0);
}

/// <summary>
/// Unlocked items show the player's current colors, primary on material 1 and secondary on material
/// 0. A stored flag of 1 under playerpref_pants plus the number counts as owned: Use appears for an
/// owned item other than the committed one, Set Color for the committed one unless it is pants 1,
/// and unowned items show Buy with the price.
/// </summary>
void showpants(int pantsNum){
	PlayerObject.GameLogic.SFX.PopupOpen();

	if(pantsLevels[pantsNum - 1] <= PlayerObject.Player.level){
		txt_pants.gameObject.SetActive(true);

		pantsObjects[pantsNum - 1].GetComponent<Renderer>().materials[1].color = PlayerObject.Player.kiegColors[PlayerObject.Player.pantsColorNumPrimary];
		pantsObjects[pantsNum - 1].GetComponent<Renderer>().materials[0].color = PlayerObject.Player.kiegColors[PlayerObject.Player.pantsColorNumSecondary];
		pantsObjects[pantsNum - 1].SetActive(true);

		PlayerObject.Player.pantsColor(PlayerObject.Player.pantsColorNumPrimary, PlayerObject.Player.pantsColorNumSecondary);
			
		if(SPrefs.GetInt(PlayerObject.Player.playerpref_pants + "" + PlayerObject.Player.pantsNum) == 1){
			if(PlayerObject.Player.pantsNum != originalpantsnumber){
				go_use.SetActive(true);
			} 

			if(PlayerObject.Player.pantsNum == originalpantsnumber && PlayerObject.Player.pantsNum != 1){
				go_setcolor.SetActive(true);
			} 
		} else {
			go_buy.SetActive(true);

			txt_price.gameObject.SetActive(true);
			go_coin.gameObject.SetActive(true);
		}
		// The new badge marks an unowned item whose unlock level equals the player's level
		// exactly; e.g. level 5 pants at player level 5.
		if(pantsLevels[pantsNum - 1] == PlayerObject.Player.level && SPrefs.GetInt(PlayerObject.Player.playerpref_pants + "" + PlayerObject.Player.pantsNum) != 1){
			img_new.SetActive(true);
		}
	} else {
		disable(pantsLevels[pantsNum - 1]);
	}
}

/// <summary>
/// hidepants and the resets must run first, because showpants only switches controls on.
/// </summary>
void switchpants () {
	hidepants();

	go_use.SetActive(false);
	go_disabled.SetActive(false);
	go_setcolor.SetActive(false);
	img_new.SetActive(false);

	switch(PlayerObject.Player.pantsNum){
		case 1:
			txt_pants.text = pants1Name;
			break;
		case 2:
			txt_pants.text = pants2Name;
			break;
		case 3:
			txt_pants.text = pants3Name;
			break;
		case 4:
			txt_pants.text = pants4Name;
			break;
		default:
			break;
	}

	showpants(PlayerObject.Player.pantsNum);

	txt_price.text = pantsPrices[PlayerObject.Player.pantsNum - 1] + "";
}

void hidepants(){
	go_pants1.SetActive(false);
	go_pants2.SetActive(false);
	go_pants3.SetActive(false);
	go_pants4.SetActive(false);

	go_use.SetActive(false);
	go_buy.SetActive(false);
	txt_price.gameObject.SetActive(false);
	go_coin.gameObject.SetActive(false);
}

public void showpantsDialog(){
	pantsDialog.SetActive(true);
	pantsColorDialog.SetActive(false);
}

public void primarySecundaryColor () {
	PlayerObject.GameLogic.SFX.PopupNext_Prev();

	if(boolPrimary){
		boolPrimary = false;
		txt_color.text = "SECONDARY COLOR";
	} else {
		boolPrimary = true;
		txt_color.text = "PRIMARY COLOR";
	}
}

/// <summary>
/// Both branches show the buy-color button and hide OK; when the browsed item is not the committed
/// one, pants 1 never opens the color dialog.
/// </summary>
public void showpantscolors () {
	PlayerObject.GameLogic.SFX.PopupNext_Prev();

	if(PlayerObject.Player.pantsNum != originalpantsnumber){
		go_buycolor.SetActive(true);
		go_ok.SetActive(false);

		if(PlayerObject.Player.pantsNum != 1){
			pantsDialog.SetActive(false);
			pantsColorDialog.SetActive(true);
		}
	} else {
		pantsDialog.SetActive(false);
		pantsColorDialog.SetActive(true);

		go_buycolor.SetActive(true);
		go_ok.SetActive(false);
	}
}

/// <summary>
/// Only the colors are rolled back; the browsed pants number stays, and switchpants redraws it with
/// the restored colors.
/// </summary>
public void back () {
	PlayerObject.Player.pantsColorNumPrimary = originalpantsColornumberPrimary;
	PlayerObject.Player.pantsColorNumSecondary = originalpantsColornumberSecondary;
	showpantsDialog();
	switchpants();
}

/// <summary>
/// The preview and Player's color index change at once, but nothing is saved until ok or savepants.
/// </summary>
public void pantscolor (int value) {
	PlayerObject.GameLogic.SFX.PopupClick();

	if(boolPrimary){
		PlayerObject.Player.pantsColorNumPrimary = value;
		PlayerObject.Player.pantsColor(value, PlayerObject.Player.pantsColorNumSecondary);
	} else {
		PlayerObject.Player.pantsColorNumSecondary = value;
		PlayerObject.Player.pantsColor(PlayerObject.Player.pantsColorNumPrimary, value);
	}
}


/// <summary>
/// An item is affordable down to zero: with the default 100 money, a price of 100 still opens the
/// confirm dialog.
/// </summary>
public void showWantToBuy(){
	if(pantsPrices[PlayerObject.Player.pantsNum - 1] <= PlayerObject.money){
		PlayerObject.GameLogic.SFX.PopupWarning();

		go_wanttobuy.SetActive(true);
	} else {
		PlayerObject.GameLogic.SFX.PopupCant();

		go_cantbuy.SetActive(true);
	}
}

/// <summary>
/// Pants 1 has no colors to choose, so it is saved at once; other pants open the color dialog,
/// where OK commits them through ok.
/// </summary>
public void usepants () {
	PlayerObject.GameLogic.SFX.PopupNext_Prev();
	if(PlayerObject.Player.pantsNum != 1){
		pantsDialog.SetActive(false);
		pantsColorDialog.SetActive(true);

		go_buycolor.SetActive(false);
		go_ok.SetActive(true);
	} else {
		originalpantsnumber = PlayerObject.Player.pantsNum;
		setpants();
		switchpants();
	}
}

/// <summary>
/// Commits the pants and colors without a charge, then moves the snapshot so a later back keeps
/// these choices.
/// </summary>
public void ok () {
	PlayerObject.Player.SavePants(PlayerObject.Player.pantsNum);
	PlayerObject.Player.SavePantsColor(PlayerObject.Player.pantsColorNumPrimary, PlayerObject.Player.pantsColorNumSecondary);

	go_wanttobuy.SetActive(false);

	originalpantsnumber = PlayerObject.Player.pantsNum;
	originalpantsColornumberPrimary = PlayerObject.Player.pantsColorNumPrimary;
	originalpantsColornumberSecondary = PlayerObject.Player.pantsColorNumSecondary;

	pantsColorDialog.SetActive(false);
	pantsDialog.SetActive(true);

	switchpants();
}

/// <summary>
/// Same commit as ok plus the charge, which is passed on as a negative moneyplus instead of being
/// subtracted from money here; e.g. pants 3 at price 5 gives moneyplus -5.
/// </summary>
public void savepants () {
	PlayerObject.GameLogic.SFX.PopupBuy();

	PlayerObject.moneyplus = - pantsPrices[PlayerObject.Player.pantsNum - 1];

	PlayerObject.Player.SavePants(PlayerObject.Player.pantsNum);
	PlayerObject.Player.SavePantsColor(PlayerObject.Player.pantsColorNumPrimary, PlayerObject.Player.pantsColorNumSecondary);

	go_wanttobuy.SetActive(false);

	originalpantsnumber = PlayerObject.Player.pantsNum;
	originalpantsColornumberPrimary = PlayerObject.Player.pantsColorNumPrimary;
	originalpantsColornumberSecondary = PlayerObject.Player.pantsColorNumSecondary;

	pantsColorDialog.SetActive(false);
	pantsDialog.SetActive(true);

	switchpants();
}

public void setpants () {
	PlayerObject.Player.SavePants(PlayerObject.Player.pantsNum);
}

/// <summary>
/// Restores overlay rendering and calls Player.LoadPants before hiding; deactivating then fires
/// OnDisable and its close sound.
/// </summary>
public void close(){
	PlayerObject.CanvasX.renderMode = RenderMode.ScreenSpaceOverlay;
	PlayerObject.Player.LoadPants();
	gameObject.SetActive(false);
}
}
