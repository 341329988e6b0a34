/*
 * Drives the shoe shop popup. Browsing steps the player's shoeNum, and each step redraws the
 * model, name, price and buttons from the player's level and an owned flag read from SPrefs. The
 * shoe and colours in effect when the popup opened are kept as the original values: browsing is
 * compared against them, and back restores the colours. Buying hands the price to PlayerObject as
 * moneyplus and saves the shoe and colours. Choosing an owned shoe other than 1 opens the colour
 * dialog first, where ok saves. The canvas switches between camera and overlay render modes as
 * dialogs open and close.
 */
using UnityEngine;

using UnityEngine.UI;

public class shoes : MonoBehaviour {

    public playerObject PlayerObject;

    public flycamera main_camera;

    public string shoe1Name = "NO SHOE";

    
    public string shoe2Name = "FLIP FLOP";
    public int shoe2Price = 2;

    public string shoe3Name = "NOCVERSE LOW";
    public int shoe3Price = 5;

    public string shoe4Name = "VNS";
    public int shoe4Price = 7;

    public string shoe5Name="NOCVERSE HIGH";
    public int shoe5Price=8;

    public GameObject img_new;

    public GameObject go_disabled;
    public Text txt_disabled;

    public GameObject shoesColorDialog;
    public GameObject shoesDialog;

    public GameObject go_coin;
    public GameObject go_use;
    public GameObject go_setcolor;
    public GameObject go_buy;
    public GameObject go_buycolor;
    public GameObject go_ok;

    public Text txt_shoe;
    public Text txt_price;

    public GameObject go_wanttobuy;
    public GameObject go_cantbuy;

    /// <summary>
    /// The shoe and colour indexes captured on open and after each save; back restores the colours,
    /// and switchShoe compares shoeNum with originalShoenumber to choose between use and
    /// set-colour.
    /// </summary>
    int originalShoenumber;
    int originalShoeColornumberPrimary;
    int originalShoeColornumberSecondary;

    public Text txt_color;

    /// <summary>
    /// Chooses the colour slot that shoecolor writes. It is not reset on open, so the last choice
    /// carries into the next opening.
    /// </summary>
    bool boolPrimary = true;

    public int shoe1Level;
    public int shoe1Price;
    public GameObject go_shoe1;

    /// <summary>
    /// Indexed by shoeNum - 1, so shoeNum must be between 1 and 5.
    /// </summary>
    int[] shoeLevels = new int[5];

    public int shoe2Level;
    public GameObject go_shoe2;

    public int shoe3Level;
    public GameObject go_shoe3;

    public int shoe4Level;
    public GameObject go_shoe4;

    public int shoe5Level;
    public GameObject go_shoe5;

    int[] shoePrices = new int[5];

    GameObject[] shoeObjects;
    
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// The level and price arrays are rebuilt from the inspector fields on every opening, before
    /// switchShoe reads them. The originals are also captured before the first redraw.
    /// </summary>
    void OnEnable()
    {
        PlayerObject.GameLogic.SFX.PopupOpen();

        PlayerObject.CanvasX.renderMode = RenderMode.ScreenSpaceCamera;

        shoeLevels[0] = shoe1Level;
        shoeLevels[1] = shoe2Level;
        shoeLevels[2] = shoe3Level;
        shoeLevels[3] = shoe4Level;
        shoeLevels[4] = shoe5Level;

        shoePrices[0] = shoe1Price;
        shoePrices[1] = shoe2Price;
        shoePrices[2] = shoe3Price;
        shoePrices[3] = shoe4Price;
        shoePrices[4] = shoe5Price;

        shoeObjects = new GameObject[5] { go_shoe1, go_shoe2, go_shoe3, go_shoe4, go_shoe5 };

        go_disabled.SetActive(false);
        img_new.SetActive(false);

        main_camera.setMountToCreator();

        shoesColorDialog.SetActive(false);

        originalShoenumber = PlayerObject.Player.shoeNum;
        originalShoeColornumberPrimary = PlayerObject.Player.shoeColorNumPrimary;
        originalShoeColornumberSecondary = PlayerObject.Player.shoeColorNumSecondary;

        switchShoe();

        shoesDialog.SetActive(true);
    }

    void OnDisable()
    {
        PlayerObject.GameLogic.SFX.PopupClose();
    }

    public void nextShoe()
    {
        PlayerObject.Player.nextShoe();
        switchShoe();
    }
    public void prevShoe()
    {
        PlayerObject.Player.prevShoe();
        switchShoe();
    }

    /// <summary>
    /// Shows a lock reading, for example, "LEVEL 5" in place of the name, and previews the player's
    /// shoe with colour indexes 0 and 0.
    /// </summary>
    void disable(int level)
    {
        txt_shoe.gameObject.SetActive(false);
        go_disabled.SetActive(true);
        txt_disabled.text = "LEVEL " + level;

        PlayerObject.Player.shoeColor(0,0);
    }

    void showShoe(int shoeNum)
    {
        Debug.Log("SHOENUM " + shoeNum);

        // A shoe is unlocked once its required level is at or below the player's level.
        if (shoeLevels[shoeNum - 1] <= PlayerObject.Player.level)
        {
            txt_shoe.gameObject.SetActive(true);

            // Material 1 takes the primary colour and material 0 the secondary, both looked up as
            // indexes into kiegColors.
            shoeObjects[shoeNum-1].GetComponent<Renderer>().materials[1].color = PlayerObject.Player.kiegColors[PlayerObject.Player.shoeColorNumPrimary];
            shoeObjects[shoeNum - 1].GetComponent<Renderer>().materials[0].color = PlayerObject.Player.kiegColors[PlayerObject.Player.shoeColorNumSecondary];
            shoeObjects[shoeNum - 1].SetActive(true);

            PlayerObject.Player.shoeColor(PlayerObject.Player.shoeColorNumPrimary, PlayerObject.Player.shoeColorNumSecondary);
            // The owned flag is stored under the player's shoe prefix followed by the shoe number;
            // a value of 1 means owned.
            if (SPrefs.GetInt(PlayerObject.Player.playerpref_shoe + "" + (PlayerObject.Player.shoeNum)) == 1)
            {
                if (PlayerObject.Player.shoeNum != originalShoenumber)
                {
                    go_use.SetActive(true);
                }

                // Set-colour is offered only for the shoe already in use, and never for shoe 1,
                // which has no colours.
                if (PlayerObject.Player.shoeNum == originalShoenumber && PlayerObject.Player.shoeNum != 1)
                {
                    go_setcolor.SetActive(true);
                }
            }
            else
            {
                go_buy.SetActive(true);
                txt_price.gameObject.SetActive(true);
                go_coin.gameObject.SetActive(true);
            }

            // The "new" badge marks a shoe that unlocked at exactly the player's current level and
            // is not yet owned.
            if (shoeLevels[shoeNum-1]==PlayerObject.Player.level && SPrefs.GetInt(PlayerObject.Player.playerpref_shoe + "" + (PlayerObject.Player.shoeNum)) != 1 ){
                img_new.SetActive(true);
            }

        }
        else
        {
            disable(shoeLevels[shoeNum-1]);
        }

    }

    /// <summary>
    /// hideShoe runs first because showShoe only switches things on, so anything left over from the
    /// previous shoe would stay visible.
    /// </summary>
    void switchShoe()
    {
        PlayerObject.GameLogic.SFX.PopupNext_Prev();
        hideShoe();

        go_use.SetActive(false);
        go_disabled.SetActive(false);
        go_setcolor.SetActive(false);

        img_new.SetActive(false);

        switch (PlayerObject.Player.shoeNum)
        {
            case 1:
                txt_shoe.text = shoe1Name;
                break;
            case 2:
                txt_shoe.text = shoe2Name;
                break;
            case 3:
                txt_shoe.text = shoe3Name;
                break;
            case 4:
                txt_shoe.text = shoe4Name;
                break;
            case 5:
                txt_shoe.text = shoe5Name;
                break;
        }

        showShoe(PlayerObject.Player.shoeNum);

        txt_price.text = "" + shoePrices[PlayerObject.Player.shoeNum - 1];
    }

    void hideShoe()
    {
        go_shoe1.SetActive(false);
        go_shoe2.SetActive(false);
        go_shoe3.SetActive(false);
        go_shoe4.SetActive(false);
        go_shoe5.SetActive(false);
        go_use.SetActive(false);
        go_buy.SetActive(false);
        txt_price.gameObject.SetActive(false);
        go_coin.gameObject.SetActive(false);
    }

    public void showShoeDialog()
    {
        shoesDialog.SetActive(true);
        shoesColorDialog.SetActive(false);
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

    /// <summary>
    /// For a shoe other than the one in use, the colour dialog opens with the buy button, except
    /// for shoe 1. For the shoe in use it always opens.
    /// </summary>
    public void showShoecolors()
    {
        PlayerObject.GameLogic.SFX.PopupNext_Prev();
        PlayerObject.CanvasX.renderMode = RenderMode.ScreenSpaceOverlay;

        if (PlayerObject.Player.shoeNum != originalShoenumber)
        {
            go_buycolor.SetActive(true);
            go_ok.SetActive(false);

            if (PlayerObject.Player.shoeNum != 1)
            {
                shoesDialog.SetActive(false);
                shoesColorDialog.SetActive(true);
            }
        }
        else
        {
            shoesDialog.SetActive(false);
            shoesColorDialog.SetActive(true);
            go_buycolor.SetActive(true);
            go_ok.SetActive(false);
        }


    }

    /// <summary>
    /// Restores only the colours captured at open or at the last save; shoeNum keeps its current
    /// value, and switchShoe redraws it with those colours.
    /// </summary>
    public void back()
    {
        PlayerObject.CanvasX.renderMode = RenderMode.ScreenSpaceCamera;

        PlayerObject.Player.shoeColorNumPrimary = originalShoeColornumberPrimary;
        PlayerObject.Player.shoeColorNumSecondary = originalShoeColornumberSecondary;

        showShoeDialog();

        switchShoe();
    }

    /// <summary>
    /// value indexes kiegColors and goes into the slot picked by boolPrimary; the preview updates
    /// straight away.
    /// </summary>
    public void shoecolor(int value)
    {
        PlayerObject.GameLogic.SFX.PopupClick();

        if (boolPrimary)
        {
            PlayerObject.Player.shoeColorNumPrimary = value;
        }
        else
        {
            PlayerObject.Player.shoeColorNumSecondary = value;
        }

        PlayerObject.Player.shoeColor(PlayerObject.Player.shoeColorNumPrimary, PlayerObject.Player.shoeColorNumSecondary);
    }

    public void showWantToBuy()
    {   
        // Buying is allowed when the price does not exceed the player's money, so a price of 5
        // with exactly 5 money is accepted.
        if (shoePrices[PlayerObject.Player.shoeNum-1] <= PlayerObject.money)
        {
            go_wanttobuy.SetActive(true);
            PlayerObject.GameLogic.SFX.PopupWarning();
        }
        else
        {
            go_cantbuy.SetActive(true);
            PlayerObject.GameLogic.SFX.PopupCant();
        }
    }

    /// <summary>
    /// Shoe 1 has no colours, so it is saved at once. Other shoes go to the colour dialog with ok
    /// instead of buycolor, and ok then does the save.
    /// </summary>
    public void useShoe()
    {
        PlayerObject.GameLogic.SFX.PopupNext_Prev();

        if (PlayerObject.Player.shoeNum != 1)
        {
            PlayerObject.CanvasX.renderMode = RenderMode.ScreenSpaceOverlay;

            shoesDialog.SetActive(false);
            shoesColorDialog.SetActive(true);

            go_buycolor.SetActive(false);
            go_ok.SetActive(true);
        }
        else
        {
            originalShoenumber = PlayerObject.Player.shoeNum;
            
            setShoe();
            switchShoe();
        }
        
    }

    /// <summary>
    /// Saves the shoe and colours and makes them the new originals, so a later back no longer
    /// reverts them.
    /// </summary>
    public void ok()
    {
            PlayerObject.Player.SaveShoe(PlayerObject.Player.shoeNum);
            PlayerObject.Player.SaveShoeColor(PlayerObject.Player.shoeColorNumPrimary, PlayerObject.Player.shoeColorNumSecondary);
            go_wanttobuy.SetActive(false);

            originalShoenumber = PlayerObject.Player.shoeNum;
            originalShoeColornumberPrimary = PlayerObject.Player.shoeColorNumPrimary;
            originalShoeColornumberSecondary = PlayerObject.Player.shoeColorNumSecondary;

            shoesColorDialog.SetActive(false);
            shoesDialog.SetActive(true);

            switchShoe();
    }

    public void saveShoe()
    {
        PlayerObject.GameLogic.SFX.PopupBuy();
        // The cost is handed to PlayerObject as a negative moneyplus; for example, shoe 3 at price
        // 5 gives -5.
        PlayerObject.moneyplus = -shoePrices[PlayerObject.Player.shoeNum-1];
        PlayerObject.Player.SaveShoe(PlayerObject.Player.shoeNum);
        PlayerObject.Player.SaveShoeColor(PlayerObject.Player.shoeColorNumPrimary, PlayerObject.Player.shoeColorNumSecondary);
        go_wanttobuy.SetActive(false);

        originalShoenumber = PlayerObject.Player.shoeNum;
        originalShoeColornumberPrimary = PlayerObject.Player.shoeColorNumPrimary;
        originalShoeColornumberSecondary = PlayerObject.Player.shoeColorNumSecondary;

        shoesColorDialog.SetActive(false);
        shoesDialog.SetActive(true);

        switchShoe();
    }

    public void setShoe()
    {
        PlayerObject.Player.SaveShoe(PlayerObject.Player.shoeNum);
    }

    /// <summary>
    /// Switches the canvas back to overlay and reloads shoes through LoadShoes before hiding.
    /// OnDisable then plays the close sound.
    /// </summary>
    public void close()
    {
        PlayerObject.CanvasX.renderMode = RenderMode.ScreenSpaceOverlay;
        PlayerObject.Player.LoadShoes();
        this.gameObject.SetActive(false);
    }
}
