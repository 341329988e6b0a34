/*
 * Runs the facial hair selector and shop for styles numbered 1 to 6. OnEnable copies the per-style
 * level and price fields into arrays indexed by style number minus one and snapshots the style and
 * color in effect. It also moves the canvas and camera into creator mode, paints the face mesh
 * with the skin color and renders the current style. next and prev step the style number and call
 * switchfacialhair, which resets the buttons, sets the name, lets showfacialhair choose the
 * locked, owned or buyable state, and sets the price. Buying goes through showWantToBuy and
 * savefacialhair, and an owned style goes through usefacialhair, the color dialog and ok.
 */
using UnityEngine;
using UnityEngine.UI;

public class facialHairs : MonoBehaviour {

	public playerObject PlayerObject;
	public flycamera main_camera;
	public GameObject go_karakter_nemlatszik;
	public GameObject go_blendshapes;
	public GameObject img_new;
	public GameObject go_disabled;
	public Text txt_disabled;
	public GameObject facialhairColorDialog;
	public GameObject facialhairDialog;
	public GameObject go_coin;
	public GameObject go_use;
	public GameObject go_setcolor;
	public GameObject go_buy;
	public GameObject go_buycolor;
	public GameObject go_ok;
	public Text txt_facialhair;
	public Text txt_price;
	public GameObject go_wanttobuy;
	public GameObject go_cantbuy;

	/// <summary>
	/// Snapshot of the saved style and color. The preview is compared against it to choose between
	/// the use and set-color buttons, and back restores it.
	/// </summary>
	private int originalfacialhairnumber;
	private int originalfacialhairColornumber;

	public int facialhair1Level;
	public string facialhair1Name = "NO facialhair";
	public int facialhair1Price;
	public GameObject go_facialhair1;

	public int facialhair2Level;
	public string facialhair2Name = "1";
	public int facialhair2Price = 2;
	public GameObject go_facialhair2;

	public int facialhair3Level;
	public string facialhair3Name = "2";
	public int facialhair3Price = 5;
	public GameObject go_facialhair3;

	public int facialhair4Level;
	public string facialhair4Name = "3";
	public int facialhair4Price = 7;
	public GameObject go_facialhair4;

	public int facialhair5Level;
	public string facialhair5Name = "4";
	public int facialhair5Price = 8;
	public GameObject go_facialhair5;

	public int facialhair6Level;
	public string facialhair6Name = "5";
	public int facialhair6Price = 8;
	public GameObject go_facialhair6;

	/// <summary>
	/// Only slots 0 to 5 are filled, by OnEnable, from the six per-style fields.
	/// </summary>
	private int[] facialhairLevels   = new int[10];
	private int[] facialhairPrices   = new int[10];
	private GameObject[] facialhairObjects;

	void Start () 
	{

	}
	
	void Update () 
	{
		
	}

	void OnEnable()
	{
		PlayerObject.CanvasX.renderMode = RenderMode.ScreenSpaceCamera;

		facialhairLevels [0] = facialhair1Level;
		facialhairLevels [1] = facialhair2Level;
		facialhairLevels [2] = facialhair3Level;
		facialhairLevels [3] = facialhair4Level;
		facialhairLevels [4] = facialhair5Level;
		facialhairLevels [5] = facialhair6Level;

		facialhairPrices [0] = facialhair1Price;
		facialhairPrices [1] = facialhair2Price;
		facialhairPrices [2] = facialhair3Price;
		facialhairPrices [3] = facialhair4Price;
		facialhairPrices [4] = facialhair5Price;
		facialhairPrices [5] = facialhair6Price;

		facialhairObjects = new[] { go_facialhair1, go_facialhair2, go_facialhair3, go_facialhair4, go_facialhair5,go_facialhair6 };



		go_disabled.SetActive (false);
		img_new.SetActive (false);
		main_camera.setMountToCreator ();
		facialhairColorDialog.SetActive (false);
		originalfacialhairnumber = PlayerObject.Player.facialHairNum;
		originalfacialhairColornumber = PlayerObject.Player.facialHairColorNum;
		switchfacialhair ();
		Debug.Log ("FACIAL_skinColorNum: " + PlayerObject.Player.skinColorNum);
		// skinColors is read at skinColorNum minus one, so that number is 1-based.
		go_blendshapes.GetComponent<Renderer>().materials[0].color = PlayerObject.Player.skinColors[PlayerObject.Player.skinColorNum-1];
		facialhairDialog.SetActive (true);
	}

	void OnDisable()
	{
		PlayerObject.GameLogic.SFX.PopupClose ();
	}

	public void nextfacialhair()
	{
		PlayerObject.Player.nextFacialHair ();
		switchfacialhair ();
	}

	public void prevfacialhair()
	{
		PlayerObject.Player.prevFacialHair ();
		switchfacialhair ();
	}

	/// <summary>
	/// Locked state: hides the name, shows the required level as text, such as "LEVEL 5", and
	/// applies color number 0.
	/// </summary>
	private void disable(int level)
	{
		txt_facialhair.gameObject.SetActive (false);
		go_disabled.SetActive (true);
		txt_disabled.text = "LEVEL " + level.ToString ();
		PlayerObject.Player.facialHairColor (0);
	}

	private void showfacialhair(int facialhairNum)
	{
		PlayerObject.GameLogic.SFX.PopupOpen();

		go_karakter_nemlatszik.SetActive (false);

		// A style is unlocked when its required level is at most the player's level. For example,
		// required level 5 with player level 4 goes to disable.
		if (facialhairLevels [facialhairNum - 1] <= PlayerObject.Player.level)
		{

			txt_facialhair.gameObject.SetActive (true);
			go_karakter_nemlatszik.SetActive (true);
			// hairColors is indexed by the color number itself, unlike the minus-one indexing of
			// the skin and price arrays.
			facialhairObjects [facialhairNum - 1].GetComponent<Renderer>().materials[0].color = PlayerObject.Player.hairColors [PlayerObject.Player.facialHairColorNum];
			facialhairObjects[facialhairNum-1].SetActive (true);
			PlayerObject.Player.facialHairColor (PlayerObject.Player.facialHairColorNum);

			// A style is owned when the pref keyed by playerpref_facialHair plus the style number
			// holds 1. An owned style other than the snapshot gets the use button, and the
			// snapshot style itself gets set-color unless it is style 1.
			if(SPrefs.GetInt(PlayerObject.Player.playerpref_facialHair+string.Empty+PlayerObject.Player.facialHairNum)==1)
			{
				if (PlayerObject.Player.facialHairNum != originalfacialhairnumber) 
				{
					go_use.SetActive (true);
				}

				if (PlayerObject.Player.facialHairNum == originalfacialhairnumber && PlayerObject.Player.facialHairNum!=1) 
				{
					go_setcolor.SetActive (true);
				}
			}
			else
			{
				go_buy.SetActive (true);
				txt_price.gameObject.SetActive (true);
				go_coin.gameObject.SetActive (true);
			}

			// The new badge shows only for an unowned style whose required level exactly equals
			// the player's level.
			if (facialhairLevels [facialhairNum - 1] == PlayerObject.Player.level && SPrefs.GetInt (PlayerObject.Player.playerpref_facialHair + string.Empty + PlayerObject.Player.facialHairNum) != 1) 
			{
				img_new.SetActive (true);
			}
		}
		else
		{
			disable(facialhairLevels [facialhairNum - 1]);
		}
	}

	/// <summary>
	/// Buttons are reset first because showfacialhair only switches them on. The style number is
	/// expected to be 1 to 6.
	/// </summary>
	private void switchfacialhair()
	{
		hidefacialhair ();
		go_use.SetActive (false);
		go_disabled.SetActive (false);
		go_setcolor.SetActive (false);
		img_new.SetActive (false);

		switch (PlayerObject.Player.facialHairNum) 
		{ 
		case 1:
			txt_facialhair.text = facialhair1Name;
			break;
		case 2:
			txt_facialhair.text = facialhair2Name;
			break;
		case 3:
			txt_facialhair.text = facialhair3Name;
			break;
		case 4:
			txt_facialhair.text = facialhair4Name;
			break;
		case 5:
			txt_facialhair.text = facialhair5Name;
			break;
		case 6:
			txt_facialhair.text = facialhair6Name;
			break;
		 
		}

		showfacialhair (PlayerObject.Player.facialHairNum);

		txt_price.text = facialhairPrices [PlayerObject.Player.facialHairNum-1].ToString();
	}

	private void hidefacialhair()
	{
		go_facialhair1.SetActive(false);
		go_facialhair2.SetActive(false);
		go_facialhair3.SetActive(false);
		go_facialhair4.SetActive(false);
		go_facialhair5.SetActive(false);
		go_facialhair6.SetActive(false);
		go_use.SetActive (false);
		go_buy.SetActive (false);
		txt_price.gameObject.SetActive (false);
		go_coin.gameObject.SetActive (false);
	}

	public void showfacialhairDialog()
	{
		facialhairDialog.SetActive (true);
		facialhairColorDialog.SetActive (false);
	}
	/// <summary>
	/// Both branches show the buy-color button and hide ok, so confirming a color from here goes
	/// through the paid path. The dialogs swap unless the style was changed to style 1.
	/// </summary>
	public void showfacialhaircolors()
	{
		PlayerObject.GameLogic.SFX.PopupNext_Prev();
		if(PlayerObject.Player.facialHairNum != originalfacialhairnumber)
		{
			go_buycolor.SetActive (true);
			go_ok.SetActive (false);
			if (PlayerObject.Player.facialHairNum != 1) 
			{
				facialhairDialog.SetActive (false);
				facialhairColorDialog.SetActive (true);
			}
		}
		else
		{
			facialhairDialog.SetActive (false);
			facialhairColorDialog.SetActive (true);
			go_buycolor.SetActive (true);
			go_ok.SetActive (false);
		}
	}

	/// <summary>
	/// Restores the snapshot color before redrawing, so an unsaved color preview is dropped.
	/// </summary>
	public void back()
	{
		PlayerObject.Player.facialHairColorNum = originalfacialhairColornumber;
		showfacialhairDialog ();
		switchfacialhair ();
	}

	public void facialhaircolor(int value)
	{
		PlayerObject.GameLogic.SFX.PopupClick();
		PlayerObject.Player.facialHairColorNum = value;
		PlayerObject.Player.facialHairColor (PlayerObject.Player.facialHairColorNum);
	}

	public void showWantToBuy()
	{
		if (facialhairPrices [PlayerObject.Player.facialHairNum - 1] <= PlayerObject.money) {
			PlayerObject.GameLogic.SFX.PopupWarning();
			go_wanttobuy.SetActive (true);
		}
		else
		{
			PlayerObject.GameLogic.SFX.PopupCant();
			go_cantbuy.SetActive (true);
		}
	}

	/// <summary>
	/// An owned style other than 1 opens the color dialog with ok in place of buy. Style 1 is saved
	/// at once with no color step, and the snapshot is updated first so the redraw treats it as
	/// current.
	/// </summary>
	public void usefacialhair()
	{
		PlayerObject.GameLogic.SFX.PopupNext_Prev();
		if (PlayerObject.Player.facialHairNum != 1) 
		{
			facialhairDialog.SetActive (false);
			facialhairColorDialog.SetActive (true);
			go_buycolor.SetActive (false);
			go_ok.SetActive (true);
		}
		else
		{
			originalfacialhairnumber = PlayerObject.Player.facialHairNum;
			setfacialhair ();
			switchfacialhair ();
		}
	}
	/// <summary>
	/// Saves the style and color without charging, then moves the snapshots to match so the redraw
	/// shows them as current.
	/// </summary>
	public void ok()
	{
		PlayerObject.Player.SaveFacialHair (PlayerObject.Player.facialHairNum);
		PlayerObject.Player.SaveFacialHairColor (PlayerObject.Player.facialHairColorNum);

		go_wanttobuy.SetActive (false);
		originalfacialhairnumber = PlayerObject.Player.facialHairNum;
		originalfacialhairColornumber = PlayerObject.Player.facialHairColorNum;
		facialhairColorDialog.SetActive (false);
		facialhairDialog.SetActive (true);
		switchfacialhair ();
	}

	/// <summary>
	/// Works like ok, but first charges the style's price through a negative moneyplus; style 3 at
	/// its field default subtracts 5.
	/// </summary>
	public void savefacialhair()
	{
		PlayerObject.GameLogic.SFX.PopupBuy();
		PlayerObject.moneyplus = -facialhairPrices[PlayerObject.Player.facialHairNum - 1];
		PlayerObject.Player.SaveFacialHair (PlayerObject.Player.facialHairNum);
		PlayerObject.Player.SaveFacialHairColor (PlayerObject.Player.facialHairColorNum);
		go_wanttobuy.SetActive (false);
		originalfacialhairnumber = PlayerObject.Player.facialHairNum;
		originalfacialhairColornumber = PlayerObject.Player.facialHairColorNum;
		facialhairColorDialog.SetActive (false);
		facialhairDialog.SetActive (true);
		switchfacialhair ();
	}

	public void setfacialhair()
	{
		PlayerObject.Player.SaveFacialHair (PlayerObject.Player.facialHairNum);
	}

	/// <summary>
	/// Puts the canvas back in overlay mode and reloads the saved style, dropping any preview.
	/// OnDisable then plays the close sound.
	/// </summary>
	public void close()
	{
		PlayerObject.CanvasX.renderMode = RenderMode.ScreenSpaceOverlay;
		PlayerObject.Player.LoadFacialHair ();
		gameObject.SetActive (false);	
	}
}
