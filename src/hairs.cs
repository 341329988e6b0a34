/*
 * Drives the haircut shop: it steps through nine haircuts and previews each on the character with
 * the current color. It offers use, buy or color choices based on player level and saved
 * ownership. OnEnable copies the per-hair inspector fields into arrays indexed by hair number
 * minus one and remembers the original hair and color. Every change then goes through switchhair,
 * which hides everything and lets showhair enable the right controls. ok and savehair save through
 * Player and make the new choice the original; back and close restore the saved state.
 */
using UnityEngine;
using UnityEngine.UI;

public class hairs : MonoBehaviour {
	public playerObject PlayerObject;
	#region vars
	public flycamera main_camera;
	public GameObject go_karakter_nemlatszik;
	public GameObject go_blendshapes;
	public GameObject img_new;
	public GameObject go_disabled;
	public Text txt_disabled;
	public GameObject hairColorDialog;
	public GameObject hairDialog;
	public GameObject go_coin;
	public GameObject go_use;
	public GameObject go_setcolor;
	public GameObject go_buy;
	public GameObject go_buycolor;
	public GameObject go_ok;
	public Text txt_hair;

	public Text txt_price;
	public GameObject go_wanttobuy;
	public GameObject go_cantbuy;
	/// <summary>
	/// The hair and color saved when the screen opened or at the last save; compared against to
	/// decide Use and Set color, and restored by back.
	/// </summary>
	int originalhairnumber;
	int originalhairColornumber;
	#region haircuts
		#region hair1
		/// <summary>
		/// Each hair has a level requirement, display name and price. OnEnable copies them into
		/// hairLevels and hairPrices, so inspector edits take effect on the next enable.
		/// </summary>
		public int hair1Level;public string hair1Name="NO hair";public int hair1Price;
		public GameObject go_hair1;
		#endregion
		#region hair2
		public int hair2Level;public string hair2Name = "1";public int hair2Price = 2;
		public GameObject go_hair2;
		#endregion
		#region hair3
		public int hair3Level;public string hair3Name = "2";public int hair3Price = 5;
		public GameObject go_hair3;
		#endregion
		#region hair4
		public int hair4Level;public string hair4Name = "3";public int hair4Price = 7;
		public GameObject go_hair4;
		#endregion
		#region hair5
		public int hair5Level;public string hair5Name = "4";public int hair5Price = 8;
		public GameObject go_hair5;
		#endregion
		#region hair6
		public int hair6Level;public string hair6Name = "5";public int hair6Price = 8;
		public GameObject go_hair6;
		#endregion
		#region hair7
		public int hair7Level;public string hair7Name = "6";public int hair7Price = 8;
		public GameObject go_hair7;
		#endregion
		#region hair8
		public int hair8Level;public string hair8Name = "7";public int hair8Price = 8;
		public GameObject go_hair8;
		
		#endregion
		#region hair9
		public int hair9Level;public string hair9Name = "8";public int hair9Price = 8;
		public GameObject go_hair9;
		#endregion
	

	/// <summary>
	/// Null until OnEnable builds it; showhair indexes it.
	/// </summary>
	GameObject[] hairObjects;
	#endregion

	int[] hairLevels  = new int[9];
	int[] hairPrices = new int[9];
	#endregion
	#region unityfunctions
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnEnable(){
		// close switches this back to ScreenSpaceOverlay.
		PlayerObject.CanvasX.renderMode = RenderMode.ScreenSpaceCamera;
		hairLevels[0]=hair1Level; hairLevels[1]=hair2Level; hairLevels[2]=hair3Level; hairLevels[3]=hair4Level;  hairLevels[4]=hair5Level;  hairLevels[5]=hair6Level;  hairLevels[6]=hair7Level;  hairLevels[7]=hair8Level; hairLevels[8]=hair9Level;
		
		hairPrices[0]=hair1Price; hairPrices[1]=hair2Price; hairPrices[2]=hair3Price; hairPrices[3]=hair4Price;  hairPrices[4]=hair5Price;  hairPrices[5]=hair6Price;  hairPrices[6]=hair7Price;  hairPrices[7]=hair8Price; hairPrices[8]=hair9Price;
		
		hairObjects = new GameObject[]{go_hair1,go_hair2,go_hair3,go_hair4,go_hair5,go_hair6,go_hair7,go_hair8,go_hair9};
		
		go_disabled.SetActive(false);
		img_new.SetActive(false);
		main_camera.setMountToCreator();
		hairColorDialog.SetActive(false);
		// Recorded before switchhair so its first redraw compares against the saved hair.
		originalhairnumber = PlayerObject.Player.hairNum;
		originalhairColornumber = PlayerObject.Player.hairColorNum;
		switchhair();
		hairDialog.SetActive(true);
	}
	void OnDisable(){
		PlayerObject.GameLogic.SFX.PopupClose();
	}
	#endregion

	#region functions
	#region buttons
	public void nexthair(){
		PlayerObject.Player.nextHair();
		switchhair();
	}
	public void prevhair(){
		PlayerObject.Player.prevHair();
		switchhair();
	}
	#endregion


	#region private functions
	private void disable(int level){
		txt_hair.gameObject.SetActive(false);
		go_disabled.SetActive(true);
		txt_disabled.text ="LEVEL "+ level.ToString();
		// A locked haircut is shown with color 0 applied.
		PlayerObject.Player.hairColor(0);
	}
	private void showhair(int hairNum){
		PlayerObject.GameLogic.SFX.PopupOpen();
		// Hidden first and shown again only for an allowed haircut.
		go_karakter_nemlatszik.SetActive(false);
		
		// A haircut is allowed once the player level reaches its requirement: with hair3Level 5,
		// level 5 or more previews it, while level 4 shows LEVEL 5.
		if(hairLevels[hairNum-1]<=PlayerObject.Player.level){
			txt_hair.gameObject.SetActive(true);
			go_karakter_nemlatszik.SetActive(true);
			hairObjects[(hairNum-1)].GetComponent<Renderer>().materials[0].color = PlayerObject.Player.hairColors[PlayerObject.Player.hairColorNum];
			hairObjects[(hairNum-1)].SetActive(true);
			Debug.Log("SETSZEMÖLDKSZIN");
			// The second material of go_blendshapes gets the same color as the hair.
			go_blendshapes.GetComponent<Renderer>().materials[1].color = PlayerObject.Player.hairColors[PlayerObject.Player.hairColorNum]; 
			PlayerObject.Player.hairColor(PlayerObject.Player.hairColorNum);
			// A stored 1 under the hair key means owned. The key uses Player.hairNum, which equals
			// hairNum because switchhair passes it.
			if(SPrefs.GetInt(PlayerObject.Player.playerpref_hair+string.Empty+PlayerObject.Player.hairNum)==1){
				//select
				if(PlayerObject.Player.hairNum!=originalhairnumber){
					go_use.SetActive(true);
				}
				// Set color appears only on the equipped haircut, and never for hair 1.
				if(PlayerObject.Player.hairNum==originalhairnumber &&PlayerObject.Player.hairNum!=1){
					go_setcolor.SetActive(true);
				}
			}else{
				go_buy.SetActive(true);
				txt_price.gameObject.SetActive(true);
				go_coin.gameObject.SetActive(true);
			}
			// NEW marks an unowned haircut whose requirement equals the player level exactly.
			if(hairLevels[hairNum-1]==PlayerObject.Player.level && SPrefs.GetInt(PlayerObject.Player.playerpref_hair+string.Empty+PlayerObject.Player.hairNum)!=1){
				img_new.SetActive(true);
			}
		}else{
			disable(hairLevels[hairNum-1]);
		}
	}
	private void switchhair(){
		hidehair();
		go_use.SetActive(false);
		go_disabled.SetActive(false);
		go_setcolor.SetActive(false);
		img_new.SetActive(false);
		// hairNum must be 1..9: this switch has no default and the arrays are indexed by
		// hairNum-1.
		switch(PlayerObject.Player.hairNum){
		case 1:txt_hair.text =hair1Name; break;
		case 2:txt_hair.text = hair2Name; break;
		case 3:txt_hair.text = hair3Name; break;
		case 4:txt_hair.text = hair4Name; break;
		case 5:txt_hair.text = hair5Name; break;
		case 6:txt_hair.text = hair6Name; break;
		case 7:txt_hair.text = hair7Name; break;
		case 8:txt_hair.text = hair8Name; break;
		case 9:txt_hair.text = hair9Name; break;
		}
		showhair(PlayerObject.Player.hairNum);
		txt_price.text =(hairPrices[PlayerObject.Player.hairNum-1]).ToString();
	}
	#endregion

	#region general functions
	private void hidehair(){
		go_hair1.SetActive(false);
		go_hair2.SetActive(false);
		go_hair3.SetActive(false);
		go_hair4.SetActive(false);
		go_hair5.SetActive(false);
		go_hair6.SetActive(false);
		go_hair7.SetActive(false);
		go_hair8.SetActive(false);
		go_hair9.SetActive(false);
		// Buy controls are hidden here too, so showhair can enable only what applies.
		go_use.SetActive(false);
		go_buy.SetActive(false);
		txt_price.gameObject.SetActive(false);
		go_coin.gameObject.SetActive(false);
	}
	public void showhairDialog(){
		hairDialog.SetActive(true);
		hairColorDialog.SetActive(false);
	}
	public void showhaircolors(){
		PlayerObject.GameLogic.SFX.PopupNext_Prev();
		// For a new haircut the color dialog opens in buy mode, except for hair 1, which stays on
		// the hair dialog.
		if(PlayerObject.Player.hairNum!=originalhairnumber){
			go_buycolor.SetActive(true);
			go_ok.SetActive(false);
			if(PlayerObject.Player.hairNum != 1){
				hairDialog.SetActive(false);
				hairColorDialog.SetActive(true);
			}
		}else{
			hairDialog.SetActive(false);
			hairColorDialog.SetActive(true);
			go_buycolor.SetActive(true);
			go_ok.SetActive(false);
		}
	}
	public void back(){
		// Drops a previewed color before redrawing the original-state controls.
		PlayerObject.Player.hairColorNum = originalhairColornumber;
		showhairDialog();
		switchhair();

	}
	public void haircolor(int value){
		PlayerObject.GameLogic.SFX.PopupClick();
		PlayerObject.Player.hairColorNum = value;
		PlayerObject.Player.hairColor(PlayerObject.Player.hairColorNum);
	}
	public void showWantToBuy(){
		if(hairPrices[PlayerObject.Player.hairNum-1]<=PlayerObject.money){
			PlayerObject.GameLogic.SFX.PopupWarning();
			go_wanttobuy.SetActive(true);
		}else{
			PlayerObject.GameLogic.SFX.PopupCant();
			go_cantbuy.SetActive(true);
		}
	}
	public void usehair(){PlayerObject.GameLogic.SFX.PopupNext_Prev();
		// Hair 1 is saved at once. Other haircuts first open the color dialog in OK mode, so ok
		// saves hair and color together.
		if(PlayerObject.Player.hairNum!=1){
			hairDialog.SetActive(false);
			hairColorDialog.SetActive(true);
			go_buycolor.SetActive(false);
			go_ok.SetActive(true);
		}else{
			originalhairnumber = PlayerObject.Player.hairNum;
			sethair();
			switchhair();
		}
	}
	public void ok(){
		// Saves without charging, unlike savehair.
		PlayerObject.Player.SaveHair(PlayerObject.Player.hairNum);
		PlayerObject.Player.SaveHairColor(PlayerObject.Player.hairColorNum);
		go_wanttobuy.SetActive(false);
		originalhairnumber = PlayerObject.Player.hairNum;
		originalhairColornumber = PlayerObject.Player.hairColorNum;
		hairColorDialog.SetActive(false);
		hairDialog.SetActive(true);
		// Redraws after updating the originals, so Use and Set color reflect the new choice.
		switchhair();
	}
	public void savehair(){
		PlayerObject.GameLogic.SFX.PopupBuy();
		// Deducts by assigning the negative price to moneyplus, for example -7 for hair 4.
		PlayerObject.moneyplus = -hairPrices[PlayerObject.Player.hairNum-1];
		PlayerObject.Player.SaveHair(PlayerObject.Player.hairNum);
		PlayerObject.Player.SaveHairColor(PlayerObject.Player.hairColorNum);
		go_wanttobuy.SetActive(false);
		originalhairnumber = PlayerObject.Player.hairNum;
		originalhairColornumber = PlayerObject.Player.hairColorNum;
		hairColorDialog.SetActive(false);
		hairDialog.SetActive(true);
		switchhair();
	}
	public void sethair(){ 
		PlayerObject.Player.SaveHair(PlayerObject.Player.hairNum);
	}
	public void close(){
		PlayerObject.CanvasX.renderMode = RenderMode.ScreenSpaceOverlay;
		// Reloads the saved haircut, dropping an unsaved preview; disabling then plays the close
		// sound in OnDisable.
		PlayerObject.Player.LoadHair();
		this.gameObject.SetActive(false);
	}
	#endregion
	#endregion
}
