/*
 * Runs the sunglasses shop screen. It steps through five sunglasses, shows each on a preview
 * model, and offers use, buy or colour actions based on the player's level and on ownership.
 * OnEnable copies the per-item inspector fields into arrays indexed by sunglass number minus one,
 * and records the equipped sunglass and colours. switchsunglass then redraws the buttons for
 * Player.sunglassNum. The recorded originals decide which buttons appear and what back() restores;
 * ok() and savesunglass() refresh them after saving.
 */
using UnityEngine;
using UnityEngine.UI;

public class sunglasses : MonoBehaviour
{
	public playerObject PlayerObject;
    public flycamera main_camera;

	public GameObject img_new;
	public GameObject go_disabled;
	public Text txt_disabled;

	public GameObject sunglasssColorDialog;
	public GameObject sunglasssDialog;

	public GameObject go_coin;
	public GameObject go_use;
	public GameObject go_setcolor;
	public GameObject go_buy;
	public GameObject go_buycolor;
	public GameObject go_ok;
	public Text txt_sunglass;
	public Text txt_price;

	public GameObject go_wanttobuy;
	public GameObject go_cantbuy;

	/// <summary>
	/// Sunglass equipped when the screen opened or when a choice was last saved; showsunglass
	/// compares against it to choose between the Use and Set colour buttons.
	/// </summary>
	int originalsunglassnumber;

	/// <summary>
	/// Colours that back() puts back when the player previews colours and leaves the colour dialog.
	/// </summary>
	int originalsunglassColornumberPrimary;
	int originalsunglassColornumberSecondary;

	public Text txt_color;

	bool boolPrimary=true;


	void Start()
	{

	}

	void Update()
	{
	}

	void OnEnable()
	{
		// close() switches the canvas back to ScreenSpaceOverlay, so these two settings must stay
		// paired.
		PlayerObject.CanvasX.renderMode = UnityEngine.RenderMode.ScreenSpaceCamera;

		// These copies must be filled before switchsunglass runs, because showsunglass and the
		// price label index these arrays by sunglassNum - 1.
		sunglassLevels [0] = sunglass1Level;
		sunglassLevels [1] = sunglass2Level;
		sunglassLevels [2] = sunglass3Level;
		sunglassLevels [3] = sunglass4Level;
		sunglassLevels [4] = sunglass5Level;

		sunglassPrices [0] = sunglass1Price;
		sunglassPrices [1] = sunglass2Price;
		sunglassPrices [2] = sunglass3Price;
		sunglassPrices [3] = sunglass4Price;
		sunglassPrices [4] = sunglass5Price;

		sunglassObjects = new GameObject[] { go_sunglass1, go_sunglass2, go_sunglass3, go_sunglass4, go_sunglass5 };

		go_disabled.SetActive (false);
		img_new.SetActive (false);

		main_camera.setMountToCreator ();

		sunglasssColorDialog.SetActive (false);
		originalsunglassnumber = PlayerObject.Player.sunglassNum;

		originalsunglassColornumberPrimary = PlayerObject.Player.sunglassColorNumPrimary;
		originalsunglassColornumberSecondary = PlayerObject.Player.sunglassColorNumSecondary;

		switchsunglass ();

		sunglasssDialog.SetActive (true);
	}

    void OnDisable()
    {
		PlayerObject.GameLogic.SFX.PopupClose();
    }

    public void nextsunglass()
	{
		PlayerObject.GameLogic.SFX.PopupNext_Prev();
		PlayerObject.Player.nextSunglass ();
		switchsunglass ();
	}

	public void prevsunglass()
	{
		PlayerObject.GameLogic.SFX.PopupNext_Prev();
		PlayerObject.Player.prevSunglass ();
		switchsunglass ();
	}

	/// <summary>
	/// A locked item shows "LEVEL n", and sunglassColor is called with both colour indices set to 0
	/// instead of the player's choice.
	/// </summary>
	void disable(int level)
	{
		txt_sunglass.gameObject.SetActive (false);
		go_disabled.SetActive (true);
		txt_disabled.text = "LEVEL " + level;

		PlayerObject.Player.sunglassColor (0, 0);
	}

	void showsunglass(int sunglassNum)
	{
		Debug.Log ("sunglassNUM " + sunglassNum);

		// The item is unlocked when its required level is at or below the player's level, so a
		// level 5 sunglass shows at player level 5 or higher. sunglassNum must be 1 to 5, since it
		// indexes the five-slot arrays.
		if (sunglassLevels [sunglassNum-1]<=PlayerObject.Player.level) 
		{
			txt_sunglass.gameObject.SetActive (true);

			// Material 1 takes the primary colour and material 0 the secondary, both looked up in
			// kiegColors by index.
			sunglassObjects [sunglassNum - 1].GetComponent<Renderer> ().materials [1].color=PlayerObject.Player.kiegColors [PlayerObject.Player.sunglassColorNumPrimary];
			sunglassObjects [sunglassNum - 1].GetComponent<Renderer> ().materials [0].color=PlayerObject.Player.kiegColors [PlayerObject.Player.sunglassColorNumSecondary];

			sunglassObjects [sunglassNum - 1].SetActive (true);

			PlayerObject.Player.sunglassColor (PlayerObject.Player.sunglassColorNumPrimary, PlayerObject.Player.sunglassColorNumSecondary);

			// An SPrefs value of 1 means owned. The key is playerpref_sunglass followed by
			// Player.sunglassNum rather than the parameter; the two agree because switchsunglass
			// passes sunglassNum.
			if (SPrefs.GetInt (PlayerObject.Player.playerpref_sunglass+""+PlayerObject.Player.sunglassNum) == 1)
			{
				if(PlayerObject.Player.sunglassNum!=originalsunglassnumber)
				{
					go_use.SetActive (true);

				}


				// An owned sunglass that is already equipped gets the colour button instead of
				// Use, except number 1, which never gets a colour button here.
				if (PlayerObject.Player.sunglassNum == originalsunglassnumber && PlayerObject.Player.sunglassNum!=1) 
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

			// The new badge appears only at the exact level where the item unlocks, and only while
			// it is unowned; one level later it is gone.
			if(sunglassLevels [sunglassNum-1] == PlayerObject.Player.level && SPrefs.GetInt (PlayerObject.Player.playerpref_sunglass+""+PlayerObject.Player.sunglassNum)!=1)
			{
				img_new.SetActive (true);
			}
		} 
		else 
		{
			disable (sunglassLevels [sunglassNum - 1]);
		}
	}

	/// <summary>
	/// Hides every model and button first so only the current item's controls remain, then sets the
	/// name, shows the item and writes its price.
	/// </summary>
	void switchsunglass()
	{
		hidesunglass ();

		go_use.SetActive (false);
		go_disabled.SetActive (false);
		go_setcolor.SetActive (false);
		img_new.SetActive (false);

		switch (PlayerObject.Player.sunglassNum) 
		{
		case 1:
			txt_sunglass.text = sunglass1Name;
			break;

		case 2:
			txt_sunglass.text = sunglass2Name;
			break;

		case 3:
			txt_sunglass.text = sunglass3Name;
			break;

		case 4:
			txt_sunglass.text = sunglass4Name;
			break;

		case 5:
			txt_sunglass.text = sunglass5Name;
			break;
		}

		showsunglass(PlayerObject.Player.sunglassNum);

		txt_price.text = sunglassPrices [(PlayerObject.Player.sunglassNum-1)].ToString();
	}

	void hidesunglass()
	{
		go_sunglass1.SetActive (false);
		go_sunglass2.SetActive (false);
		go_sunglass3.SetActive (false);
		go_sunglass4.SetActive (false);
		go_sunglass5.SetActive (false);

		go_use.SetActive (false);
		go_buy.SetActive (false);
		txt_price.gameObject.SetActive (false);
		go_coin.gameObject.SetActive (false);
	}

	public void showsunglassDialog()
	{
		PlayerObject.GameLogic.SFX.PopupOpen();
		sunglasssDialog.SetActive (true);
		sunglasssColorDialog.SetActive (false);
	}

	public void primarySecundaryColor()
	{
		PlayerObject.GameLogic.SFX.PopupNext_Prev();
		if (boolPrimary) 
		{
			boolPrimary = false;
			txt_color.text = "SECONDARY COLOR";
		} 
		else 
		{
			boolPrimary = true;
			txt_color.text = "PRIMARY COLOR";
		}
	}

	public void showsunglasscolors()
	{
		PlayerObject.GameLogic.SFX.PopupNext_Prev();
		// For an unequipped sunglass the buy-colour button is shown. The colour dialog opens for
		// every number except 1, where only the buttons change and the main dialog stays.
		if (PlayerObject.Player.sunglassNum != originalsunglassnumber) 
		{
			go_buycolor.SetActive (true);
			go_ok.SetActive (false);

			if (PlayerObject.Player.sunglassNum != 1) 
			{
				sunglasssDialog.SetActive (false);
				sunglasssColorDialog.SetActive (true);
			}
		} 
		else 
		{
			sunglasssDialog.SetActive (false);
			sunglasssColorDialog.SetActive (true);

			go_buycolor.SetActive (true);
			go_ok.SetActive (false);
		}
	}

	/// <summary>
	/// Restores the colours recorded at open or at the last save, then redraws, which reapplies
	/// them to the preview through showsunglass.
	/// </summary>
	public void back()
	{
		PlayerObject.Player.sunglassColorNumPrimary=originalsunglassColornumberPrimary;
		PlayerObject.Player.sunglassColorNumSecondary=originalsunglassColornumberSecondary;

		showsunglassDialog();
		switchsunglass ();
	}

	public void sunglasscolor(int value)
	{

		PlayerObject.GameLogic.SFX.PopupClick();
		if (boolPrimary) 
		{
			PlayerObject.Player.sunglassColorNumPrimary = value;
		} 
		else 
		{
			PlayerObject.Player.sunglassColorNumSecondary = value;
		}

		PlayerObject.Player.sunglassColor ( PlayerObject.Player.sunglassColorNumPrimary, PlayerObject.Player.sunglassColorNumSecondary);
	}

	/// <summary>
	/// Buying is allowed when the price is at most the current money: a price of 5 with 5 coins
	/// opens the confirmation, and with 4 coins the refusal popup.
	/// </summary>
	public void showWantToBuy()
	{
		if (sunglassPrices [PlayerObject.Player.sunglassNum-1] <= PlayerObject.money) 
		{
			PlayerObject.GameLogic.SFX.PopupWarning();
			go_wanttobuy.SetActive (true);
		} 
		else 
		{
			PlayerObject.GameLogic.SFX.PopupCant();
			go_cantbuy.SetActive (true);
		}
	}

	public void usesunglass()
	{
		PlayerObject.GameLogic.SFX.PopupNext_Prev();
		// Sunglasses other than number 1 open the colour dialog with OK, so colours are picked
		// before ok() saves. Number 1 is equipped at once and becomes the new original.
		if (PlayerObject.Player.sunglassNum != 1) 
		{
			sunglasssDialog.SetActive (false);
			sunglasssColorDialog.SetActive (true);
			go_buycolor.SetActive (false);
			go_ok.SetActive (true);
		} 
		else 
		{
			originalsunglassnumber=PlayerObject.Player.sunglassNum;
			setsunglass ();
			switchsunglass ();
		}
	}

	/// <summary>
	/// Saves the current sunglass and colours and makes them the new originals, so back() and the
	/// Use/Set colour buttons refer to this choice afterwards.
	/// </summary>
	public void ok()
	{
		PlayerObject.Player.SaveSunglass (PlayerObject.Player.sunglassNum);
		PlayerObject.Player.SaveSunglassColor (PlayerObject.Player.sunglassColorNumPrimary,PlayerObject.Player.sunglassColorNumSecondary);

		go_wanttobuy.SetActive (false);
		originalsunglassnumber=PlayerObject.Player.sunglassNum;
		originalsunglassColornumberPrimary=PlayerObject.Player.sunglassColorNumPrimary;
		originalsunglassColornumberSecondary=PlayerObject.Player.sunglassColorNumSecondary;

		sunglasssColorDialog.SetActive (false);
		sunglasssDialog.SetActive (true);
		switchsunglass ();
	}

	public void savesunglass()
	{
		// Sets moneyplus to the negative price, for example -5 for a price of 5. The money check
		// is made by showWantToBuy, not here.
		PlayerObject.moneyplus=-sunglassPrices[PlayerObject.Player.sunglassNum-1];

		PlayerObject.Player.SaveSunglass (PlayerObject.Player.sunglassNum);
		PlayerObject.Player.SaveSunglassColor ( PlayerObject.Player.sunglassColorNumPrimary,PlayerObject.Player.sunglassColorNumSecondary);
		go_wanttobuy.SetActive (false);
		originalsunglassnumber=PlayerObject.Player.sunglassNum;
		originalsunglassColornumberPrimary=PlayerObject.Player.sunglassColorNumPrimary;
		originalsunglassColornumberSecondary=PlayerObject.Player.sunglassColorNumSecondary;
		sunglasssColorDialog.SetActive (false);
		sunglasssDialog.SetActive (true);
		switchsunglass ();
	}
		
	public void setsunglass()
	{
		PlayerObject.Player.SaveSunglass (PlayerObject.Player.sunglassNum);
	}


	/// <summary>
	/// Per-item inspector settings; OnEnable copies the levels and prices into the arrays, and
	/// values set in the inspector replace these defaults.
	/// </summary>
	public int sunglass1Level;
	public int sunglass1Price;
	public GameObject go_sunglass1;
	public string sunglass1Name="NO SUNGLASS";
	public int sunglass2Level;
	public string sunglass2Name="1";
	public int sunglass2Price=2;
	public GameObject go_sunglass2;
	public int sunglass3Level;
	public string sunglass3Name="2";
	public int sunglass3Price=5;
	public GameObject go_sunglass3;
	public int sunglass4Level;
	public string sunglass4Name="3";
	public int sunglass4Price=7;
	public GameObject go_sunglass4;
	public int sunglass5Level;
	public string sunglass5Name="4";
	public int sunglass5Price=8;
	public GameObject go_sunglass5;

	int[] sunglassLevels = new int[5];
	int[] sunglassPrices = new int[5];

	GameObject[] sunglassObjects;

	/// <summary>
	/// Reverses the render mode set in OnEnable and hides the screen, which also triggers
	/// OnDisable's close sound.
	/// </summary>
	public void close()
    {
		PlayerObject.CanvasX.renderMode = UnityEngine.RenderMode.ScreenSpaceOverlay;
		PlayerObject.Player.LoadSunglasses ();
		this.gameObject.SetActive(false);
    }
}
