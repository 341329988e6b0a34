/*
 * Runs a hat shop and preview screen. OnEnable copies each hat's level requirement and price into
 * arrays at index hatNum-1, remembers the equipped hat and its two colour indexes, and renders the
 * current hat through switchhat. Browsing changes Player.hatNum and re-renders. showhat uses the
 * player's level and a saved ownership flag to choose between the lock, Buy, Use and Set colour
 * controls. Buying runs showWantToBuy, then savehat; using runs usehat, then the colour dialog,
 * then ok. back and close throw away unsaved previews.
 */
using UnityEngine;
using UnityEngine.UI;

public class hats : MonoBehaviour {

	/// <summary>
	/// Chooses which colour slot hatcolor writes: primary when true, secondary when false.
	/// primarySecundaryColor flips it.
	/// </summary>
	private bool boolPrimary=true;

	public playerObject PlayerObject;

	public flycamera main_camera;
	public GameObject img_new;

	public GameObject go_disabled;
	public Text txt_disabled;


	public GameObject hatColorDialog;
	public GameObject hatDialog;

	public GameObject go_coin;
	public GameObject go_use;
	public GameObject go_setcolor;
	public GameObject go_buy;
	public GameObject go_buycolor;
	public GameObject go_ok;

	public Text txt_hat;
	public Text txt_price;

	public GameObject go_wanttobuy;
	public GameObject go_cantbuy;

	/// <summary>
	/// Holds the hat and colours equipped when the screen opened or at the last save. showhat
	/// compares against them, and back restores the colours.
	/// </summary>
	private int originalhatnumber;
	private int originalhatColornumberPrimary;
	private int originalhatColornumberSecondary;
	public Text txt_color;
	public int hat1Level;
	public int hat1Price;
	public string hat1Name="NO hat";
	public GameObject go_hat1;

	public int hat2Level;
	public string hat2Name="1";
	public int hat2Price=2;
	public GameObject go_hat2;

	public int hat3Level;
	public string hat3Name="2";
	public int hat3Price=5;
	public GameObject go_hat3;

	public int hat4Level;
	public string hat4Name="3";
	public int hat4Price=7;
	public GameObject go_hat4;

	public int hat5Level;
	public string hat5Name="4";
	public int hat5Price=8;
	public GameObject go_hat5;

	GameObject[] hatObjects;

	/// <summary>
	/// Index i holds hat i+1. OnEnable refills both arrays, so inspector edits made while the
	/// screen is open take effect only on the next enable.
	/// </summary>
	int[] hatLevels=new int[5];
	int[] hatPrices=new int[5];


	void Start () {
	}

	void Update () {
	}

	void OnEnable () {
		// close sets the canvas back to ScreenSpaceOverlay.
		PlayerObject.CanvasX.renderMode=RenderMode.ScreenSpaceCamera;
		
		hatLevels[0]=hat1Level;
		hatLevels[1]=hat2Level;
		hatLevels[2]=hat3Level;
		hatLevels[3]=hat4Level;
		hatLevels[4]=hat5Level;
		
		
		
		hatPrices[0]=hat1Price;
		hatPrices[1]=hat2Price;
		hatPrices[2]=hat3Price;
		hatPrices[3]=hat4Price;
		hatPrices[4]=hat5Price;
		
		
		// The order must match hatLevels and hatPrices, because all three are indexed by hatNum-1.
		hatObjects=new GameObject[] {go_hat1,go_hat2,go_hat3,go_hat4,go_hat5};
		
		go_disabled.SetActive(false);
		
		img_new.SetActive(false);
		
		main_camera.setMountToCreator();
		
		
		
		hatColorDialog.SetActive(false);
		
		// Captured before switchhat, so showhat compares the previewed hat against the one
		// actually equipped.
		originalhatnumber=PlayerObject.Player.hatNum;
		
		originalhatColornumberPrimary=PlayerObject.Player.hatColorNumPrimary;
		originalhatColornumberSecondary=PlayerObject.Player.hatColorNumSecondary;
		
		
		
		
		switchhat();
		
		hatDialog.SetActive(true);
	}
	
	void OnDisable () {
		PlayerObject.GameLogic.SFX.PopupClose();
	}



		public void nexthat() {

		PlayerObject.Player.nextHat();

		switchhat();

			}
	
				public void prevhat() {

		PlayerObject.Player.prevHat();

		switchhat();

			}



	private void disable(int level) {

		txt_hat.gameObject.SetActive(false);

		go_disabled.SetActive(true);
		txt_disabled.text="LEVEL " + level;

		PlayerObject.Player.hatColor(0,0);


		}





	/// <summary>
	/// hatNum is 1-based. A hat is unlocked when its required level is at most the player's level.
	/// For example, with hat3Level=5 and player level 5, hat 3 shows, and if it isn't owned the
	/// "new" image appears because the levels are equal. Material 1 takes the primary colour and
	/// material 0 the secondary, so each hat renderer needs at least two materials.
	/// </summary>
	private void showhat(int hatNum) {

		PlayerObject.GameLogic.SFX.PopupOpen();

		if (hatLevels[hatNum-1]<=PlayerObject.Player.level) {
			txt_hat.gameObject.SetActive(true);

			hatObjects[hatNum-1].GetComponent<Renderer>().materials[1].color=PlayerObject.Player.kiegColors[PlayerObject.Player.hatColorNumPrimary];
			hatObjects[hatNum-1].GetComponent<Renderer>().materials[0].color=PlayerObject.Player.kiegColors[PlayerObject.Player.hatColorNumSecondary];


			hatObjects[hatNum-1].SetActive(true);

			PlayerObject.Player.hatColor(PlayerObject.Player.hatColorNumPrimary,PlayerObject.Player.hatColorNumSecondary);

			// A hat counts as owned when the SPrefs key playerpref_hat plus the hat number holds
			// 1.
			if (SPrefs.GetInt(PlayerObject.Player.playerpref_hat+PlayerObject.Player.hatNum)==1) {

				// An owned hat that isn't equipped offers Use. The equipped hat offers Set colour,
				// except hat 1, which gets neither.
				if (PlayerObject.Player.hatNum!=originalhatnumber) {
					go_use.SetActive(true);
				}
				if (PlayerObject.Player.hatNum==originalhatnumber  && PlayerObject.Player.hatNum!=1) {
					go_setcolor.SetActive(true);
				}


			}
			else {
				go_buy.SetActive(true);
				txt_price.gameObject.SetActive(true);
				go_coin.gameObject.SetActive(true);


			}

			if (hatLevels[hatNum-1]==PlayerObject.Player.level && SPrefs.GetInt(PlayerObject.Player.playerpref_hat+PlayerObject.Player.hatNum)!=1) {
				img_new.SetActive(true);
			}

		}
		else {
			disable(hatLevels[hatNum-1]);
		}

		}


	/// <summary>
	/// hidehat and the resets below must run first, because showhat only switches controls on. A
	/// hatNum outside 1..5 keeps the old name and indexes the arrays out of range.
	/// </summary>
	private void switchhat() {
		hidehat();

		go_use.SetActive(false);
		go_disabled.SetActive(false);

		go_setcolor.SetActive(false);

		img_new.SetActive(false);

		switch (PlayerObject.Player.hatNum) {
		case 1:
			txt_hat.text=hat1Name;
			break;
		case 2:
			txt_hat.text=hat2Name;
			break;
		case 3:
			txt_hat.text=hat3Name;
			break;
		case 4:
			txt_hat.text=hat4Name;
			break;
		case 5:
			txt_hat.text=hat5Name;
			break;




		}

		showhat(PlayerObject.Player.hatNum);

		// Set on every switch, but visible only when showhat took the buy path.
		txt_price.text=hatPrices[PlayerObject.Player.hatNum-1]+"";
	}

	private void hidehat() {
		go_hat1.SetActive(false);
		go_hat2.SetActive(false);
		go_hat3.SetActive(false);
		go_hat4.SetActive(false);
		go_hat5.SetActive(false);

		go_use.SetActive(false);
		go_buy.SetActive(false);

		txt_price.gameObject.SetActive(false);
		go_coin.gameObject.SetActive(false);


		}
	
	
		public void showhatDialog() {
		hatDialog.SetActive(true);
		hatColorDialog.SetActive(false);
		}




		public void primarySecundaryColor() {


		PlayerObject.GameLogic.SFX.PopupNext_Prev();

		if (boolPrimary) {
			boolPrimary=false;
			txt_color.text="SECONDARY COLOR";

		}
		else {
			boolPrimary=true;
			txt_color.text="PRIMARY COLOR";

		}

			}






	/// <summary>
	/// When the previewed hat isn't the equipped one, hat 1 keeps the hat dialog while other hats
	/// open the colour dialog. Either way the colour buy button is shown instead of OK.
	/// </summary>
	public void showhatcolors() {

		PlayerObject.GameLogic.SFX.PopupNext_Prev();
		
		if (PlayerObject.Player.hatNum!=originalhatnumber) {
			go_buycolor.SetActive(true);
			go_ok.SetActive(false);
			if (PlayerObject.Player.hatNum!=1) {
				hatDialog.SetActive(false);
				hatColorDialog.SetActive(true);
			} 
		}
		else {
			hatDialog.SetActive(false);
			hatColorDialog.SetActive(true);
			go_buycolor.SetActive(true);
			go_ok.SetActive(false);

		} 
		
		
		
		

	}
	
	
	
		
		
			/// <summary>
			/// Restores only the colours. Player.hatNum stays on the hat being previewed.
			/// </summary>
			public void back() {
		PlayerObject.Player.hatColorNumPrimary=originalhatColornumberPrimary;
		PlayerObject.Player.hatColorNumSecondary=originalhatColornumberSecondary;

		showhatDialog();
		switchhat();
		}

	
	
	/// <summary>
	/// value indexes Player.kiegColors (see showhat). The colour is applied at once for preview but
	/// isn't saved here.
	/// </summary>
	public void hatcolor(int value) {

		PlayerObject.GameLogic.SFX.PopupClick();

		if (boolPrimary) {
			PlayerObject.Player.hatColorNumPrimary=value;

		}
		else {
			PlayerObject.Player.hatColorNumSecondary=value;

		}

		
		PlayerObject.Player.hatColor(PlayerObject.Player.hatColorNumPrimary,PlayerObject.Player.hatColorNumSecondary);


		}




		public void showWantToBuy() {

		// An equal balance is enough. For example, a price of 7 with money 7 opens the
		// confirmation.
		if (hatPrices[PlayerObject.Player.hatNum-1]<=PlayerObject.money) {
			PlayerObject.GameLogic.SFX.PopupWarning();
			go_wanttobuy.SetActive(true);
		}
		else {
			PlayerObject.GameLogic.SFX.PopupCant();
			go_cantbuy.SetActive(true);
		}
		
		
		
		
		}
	
	
	/// <summary>
	/// Hat 1 is equipped immediately with no colour step. Other hats go to the colour dialog with
	/// OK in place of buy.
	/// </summary>
	public void usehat() {

		PlayerObject.GameLogic.SFX.PopupNext_Prev();

		if (PlayerObject.Player.hatNum!=1) {
			hatDialog.SetActive(false);
			hatColorDialog.SetActive(true);
			go_buycolor.SetActive(false);
			go_ok.SetActive(true);
		} 
		else {
			originalhatnumber=PlayerObject.Player.hatNum;
			sethat();
			switchhat();
		}
	}
	
	
		/// <summary>
		/// Saves the hat and its colours, then moves the snapshot forward so a later back restores
		/// these new values.
		/// </summary>
		public void ok() {
			
			
			PlayerObject.Player.SaveHat(PlayerObject.Player.hatNum);
			
			PlayerObject.Player.SaveHatColor(PlayerObject.Player.hatColorNumPrimary,PlayerObject.Player.hatColorNumSecondary);
			
			
			go_wanttobuy.SetActive(false);
			originalhatnumber=PlayerObject.Player.hatNum;


			
			originalhatColornumberPrimary=PlayerObject.Player.hatColorNumPrimary;
			originalhatColornumberSecondary=PlayerObject.Player.hatColorNumSecondary;
			
			
			
			hatColorDialog.SetActive(false);
			hatDialog.SetActive(true);
			
			switchhat();
			
			
		}



	
	/// <summary>
	/// Charges the price through moneyplus. For hat 4 at price 7, moneyplus becomes -7. It then
	/// saves the hat and colours and updates the snapshot the same way ok does.
	/// </summary>
	public void savehat() {






		PlayerObject.GameLogic.SFX.PopupBuy();


		PlayerObject.moneyplus=-hatPrices[PlayerObject.Player.hatNum-1];

		PlayerObject.Player.SaveHat(PlayerObject.Player.hatNum);

		PlayerObject.Player.SaveHatColor(PlayerObject.Player.hatColorNumPrimary,PlayerObject.Player.hatColorNumSecondary);


		go_wanttobuy.SetActive(false);
		originalhatnumber=PlayerObject.Player.hatNum;
		originalhatColornumberPrimary=PlayerObject.Player.hatColorNumPrimary ;
		originalhatColornumberSecondary=PlayerObject.Player.hatColorNumSecondary;



		hatColorDialog.SetActive(false);
		hatDialog.SetActive(true);

		switchhat();


	}



	public void sethat() {
		PlayerObject.Player.SaveHat(PlayerObject.Player.hatNum);
	}









	/// <summary>
	/// Undoes the render-mode change from OnEnable and reloads the hat through Player.LoadHat
	/// before deactivating, which makes OnDisable play the close sound.
	/// </summary>
	public void close() {

		PlayerObject.CanvasX.renderMode=RenderMode.ScreenSpaceOverlay;
		PlayerObject.Player.LoadHat();

gameObject.SetActive(false);
		}
	}
