/*
 * Runs the game's progression: the start and name-entry flow, a saved array of unlock flags
 * (Girls) and collected balls, and one handler per character that picks that character's animNum
 * from player stats, flags and whether she was clicked. LoadGirls builds the Females array in a
 * fixed order, so Girls[i] and Females[i] refer to the same character for indices 0 to 16; every
 * handler indexes Females, so LoadGirls must run first. An unlock goes through girlFelszed, which
 * saves the flag, reloads all characters and then calls set_coins to hide world colliders.
 * Unlock_Item can also set a flag in exchange for diamonds.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class gameLogic : MonoBehaviour {

	public playerObject PlayerObject;
	public Animator Player_animator;
	public flycamera main_camera;
	public level_up Level_Up;
	public SimpleKeyboard keyborad;
	public levelSelector LevelSelector;
	public music_sound SFX;
	public AudioSource Music;
	public music MUSIC;
	public AudioSource Sfx_water;
	private string PlayerName;

	/// <summary>
	/// Unlock flags indexed like Females for 0 to 16; indices 17 and 18 are read only as extra
	/// conditions. LoadGirls(false) replaces this array with the saved one.
	/// </summary>
	public bool[] Girls = new bool[20];
	/// <summary>
	/// Collected-ball flags; LoadBalls replaces the array and recounts ball_count from it.
	/// </summary>
	public bool[] Balls_Enabled = new bool[5];

	public GameObject go_Edzesek;
	public GameObject go_Barber;
	public GameObject go_Hair;
	public GameObject go_Sunglass;
	public GameObject go_Hat;
	public GameObject go_Shoe;
	public nutritions Nutritions;
	public GameObject go_Gatya;
	public GameObject go_Szkander;

	public GameObject HUD;
	public GameObject go_karakterCreator;
	public GameObject btn_Start;
	public GameObject btn_GYM;
	public GameObject controls_move;
	public GameObject controls_rotate;

	public GameObject dialog_firstStart;
	public GameObject dialog_first;
	public DialogController dialog_box_alap;
	public DialogController dialog_box_guggol_megvan;
	public DialogController dialog_szkander_alap;
	public DialogController dialog_sapka_megvan;
	public DialogController dialog_Edzes_Comb;
	public DialogController dialog_Edzes_Running;
	public DialogUI LDC_dialog_UI;
	public GameObject DailyRewards;

	public DialogController dialog_GYM;

	/// <summary>
	/// Built in LoadGirls with 17 entries; null until then, so handlers called earlier would throw.
	/// </summary>
	private female_class[] Females;
	public female_class Female_guggol;
	public female_class Female_ul;
	public female_class Female_box;
	public female_class Female_dance;
	public female_class Female_kitti;
	public female_class Elado_barber;
	public female_class Elado_hair;
	public female_class Elado_sunglass;
	public female_class Elado_hat;
	public female_class Elado_shoe;
	public female_class Elado_nutrition;
	public female_class Elado_gatya;
	public female_class Elado_steroid;
	public female_class Elado_szkander;
	public female_class Edzoba;
	public female_class female_baratno;
	public female_class female_medence;

	public pig Pig;
	public coin_class coin_barber;

	public GameObject go_coin_hair;
	public GameObject go_coin_nutrition;
	public GameObject go_coin_steroid;
	public GameObject go_coin_hats;
	public GameObject go_coin_pants;
	public GameObject go_coin_shoes;
	public GameObject go_coin_sunglasses;
	public GameObject go_coin_biceps;
	public GameObject go_coin_abs;
	public GameObject go_coin_chest;
	public GameObject go_coin_vall;
	public GameObject go_coin_triceps;
	public GameObject go_coin_comb;
	public GameObject go_coin_calf;
	public GameObject go_coin_running;
	public GameObject go_collider_kondi;
	public GameObject go_collider_molo;
	public GameObject go_collider_medence;

	public GameObject go_Unlock_Item;
	public GameObject go_Unlock_Item_Cant;
	public GameObject go_Unlock_Unlocked;
	public Text txt_Unlock_Item;

	public ball Ball_1;
	public ball Ball_2;
	public ball Ball_3;
	public ball Ball_4;
	public ball Ball_5;
	public int ball_count;
	public Text txt_Balls;

	/// <summary>
	/// These hold references to the live Transforms, not copies, so their positions and angles
	/// follow the objects; only the float fields below keep fixed start values.
	/// </summary>
	private Transform eredetiUlPos;
	private Transform eredetiBox_Rot;
	private Transform eredetiDance_Rot;
	private float eredeti_ul_Z;
	private float eredeti_Box_Rot_Y;
	private float eredeti_Dance_Rot_Y;

	public GameObject random_charaters;

	/// <summary>
	/// Flag index and diamond price of the unlock offered by Show_Unlock_Item, read back by
	/// Unlock_Item.
	/// </summary>
	private int girlfelszedNumber;
	private int diamondNumber;

	// Use this for initialization
	void Start () {


		eredetiUlPos = Female_ul.gameObject.transform;
		eredetiBox_Rot = Female_box.gameObject.transform;
		eredetiDance_Rot = Female_dance.gameObject.transform;
		// Z is stored as a float because eredetiUlPos keeps tracking the moving object;
		// female_ul_plusz offsets from this fixed value.
		eredeti_ul_Z = eredetiUlPos.position.z;
		eredeti_Box_Rot_Y = 105f;
		eredeti_Dance_Rot_Y = -170f;
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void startButton()
	{
		// Puts the root and every descendant on layer 10; passing true to GetComponentsInChildren
		// also reaches inactive children.
		random_charaters.gameObject.layer = 10;
		foreach (Transform child in random_charaters.transform.GetComponentsInChildren<Transform>(true)) {
			child.gameObject.layer = 10;
		}

			// A value of 1 shows the first-start dialog; any other value resumes the saved player,
			// restoring name, controls, HUD, camera and XP.
			if (playerCreator.isCharacterCreatorShow == 1) {
				dialog_firstStart.SetActive (true);
			} else {
				PlayerName = PlayerObject.Player.get_playerName ();
				this.setLDCPlayerName ();
				this.showHideControls (true);
				HUD.SetActive(true);
				main_camera.setMountToPalyer ();
				PlayerObject.Player.load_Xp ();
			}
		// The start button is hidden on both paths.
		btn_Start.SetActive (false);
	}
		

	private void setLDCPlayerName()
	{
		// Writes the name into the first dialog token; tokens needs at least one entry.
		LDC_dialog_UI.tokens [0].value = PlayerName;
	}


	/// <summary>
	/// Only opens the keyboard; keyboardOK then takes the typed name and moves on to the character
	/// creator.
	/// </summary>
	private void showCharacterCreator()
	{
		keyborad.gameObject.SetActive (true);
	}

	public void keyboardOK()
	{
		// The typed name is stored on the player before the keyboard closes and the camera moves
		// to the creator arc.
		PlayerName = keyborad.output;
		PlayerObject.Player.set_playerName (PlayerName);
		keyborad.gameObject.SetActive (false);
		main_camera.setMountToCreatorArc();
		go_karakterCreator.SetActive (true);
	}

	public void showHideControls(bool show)
	{
		controls_move.SetActive (show);
		controls_rotate.SetActive (show);
	}

	public void set_coins()
	{
		Debug.Log ("set_coins()");
		// Each hidden collider below matches a requirement: at least 10 fekvotamasz, or flag 13 or
		// flag 14 set.
		if (PlayerObject.Player.fekvotamasz >= 10) {
			go_collider_kondi.SetActive (false);
		}

		// Reloads flags from storage, then recounts balls, before the flag checks below read
		// Girls.
		LoadGirls(false);
		LoadBalls ();
		if (Girls [13]) {
			Debug.Log ("SZKANDER MEGVAN");
			go_collider_medence.SetActive(false);
		}
		if (Girls [14]) {
			go_collider_molo.SetActive (false);
		}

		setLDCPlayerName();
	}

	public void LoadBalls()
	{
		Balls_Enabled = PlayerObject.Player.load_Balls ();
		ball_count = 0;
		// Counts set flags; with all five set, ball_count is 5 and EladoAnim_Hair unlocks.
		for (int i = 0; i < Balls_Enabled.Length; i++) {
			if (Balls_Enabled [i]) {
				ball_count++;
			}
		}
	}

	public void ball_erint(int ballNum)
	{
		Debug.Log ("BALL_ERINT: " + ballNum);
		// ballNum must be inside the loaded array's bounds. The save comes before LoadBalls
		// because LoadBalls replaces the array with the saved data and recounts.
		Balls_Enabled [ballNum] = true;
		PlayerObject.Player.save_Balls (Balls_Enabled);
		this.LoadBalls ();
	}

	public void LoadGirls(bool betoltve)
	{
		// Order defines the index mapping used everywhere: 0 Female_guggol through 16
		// female_medence.
		Females = new female_class[]{Female_guggol, Female_ul, Female_box, Female_dance, Female_kitti,
			Elado_barber, Elado_hair, Elado_sunglass, Elado_hat, Elado_shoe, Elado_nutrition, Elado_gatya, Elado_steroid, Elado_szkander, Edzoba, female_baratno, female_medence};
			
		// false reloads flags from storage; true keeps the array in memory.
		if (!betoltve) {
			Girls = PlayerObject.Player.load_Girls ();
		}

		for (int i = 0; i < Females.Length; i++) {
			if (Girls [i]) {
				// An unlocked character gets animNum 4; Ul is also shifted 1 on Z and Box turned
				// 175 degrees.
				Females [i].animNum = 4f;
				if (i == 1) {
					female_ul_plusz (1f);
				} else if (i == 2) {
					female_box_rotate (175f);
				}
			} else {
				// Only locked characters 0 to 7, 10 and 11 get their idle state refreshed here;
				// locked 8, 9 and 12 to 16 keep their current animNum.
				switch (i) {
				case 0:
					GirlAnim_Guggol (false);
					break;
				case 1:
					GirlAnim_Ul (false);
					break;
				case 2:
					GirlAnim_Box (false);
					break;
				case 3:
					GirlAnim_Dance (false);
					break;
				case 4:
					GirlAnim_Kitti (false);
					break;
				case 5:
					EladoAnim_Barber (false);
					break;
				case 6:
					EladoAnim_Hair (false);
					break;
				case 7:
					EladoAnim_Sunglass (false);
					break;
				case 10:
					EladoAnim_Nutritions (false);
					break;
				case 11:
					EladoAnim_Gatya (false);
					break;
				}
			}
		}
	}

	public void GirlAnim_Guggol(bool clicked)
	{
		
		// The handlers share one pattern: once the requirement is met (here left_thigh of 60 or
		// more, or already unlocked), a click on an unlocked character just restores controls, a
		// click otherwise sets 5, and no click sets 2; below the requirement a click sets 3 and
		// idle sets 1.
		if (PlayerObject.Player.left_thigh >= 60f || Girls[0]) {
				if (clicked && Girls[0]) {
				this.showHideControls (true);
				}
				else if (clicked){
					Females [0].animNum = 5f;
				}else{
					Females [0].animNum = 2f;
				}
		} else {
			if (clicked) {
				Debug.Log ("BENT3");
				Females [0].animNum = 3f;
			} else {
				Females [0].animNum = 1f;
			}
		}
	}

		public void GirlAnim_Ul(bool clicked)
		{
		// Needs both flag 18 and level 6 or more; flag 1 alone does not meet it. Every branch but
		// the locked idle one moves her to start Z plus 1.
		if (Girls [18] && PlayerObject.Player.level >= 6) {
			if (clicked && Girls[1]) {
				this.showHideControls (true);
			} else if (clicked) {
				Debug.Log ("valami");
				female_ul_plusz (1f);
				Females [1].animNum = 5f;
			} else {
				female_ul_plusz (1f);
				Females [1].animNum = 2f;
			}
		} else{
			if (clicked) {
					Debug.Log ("valami");
					female_ul_plusz (1f);
					Females[1].animNum = 3f;
			}else{
				Females[1].animNum = 1f;
			}
		}
	}

	public void show_box_alap()
	{
		// Box not unlocked but Guggol unlocked gives state 4 and its own dialog; Box unlocked
		// gives 5; otherwise 3 and the base dialog. All three cases turn her by 175 degrees.
		if (!Girls[2] && Girls[0]) {
			Females [2].animNum = 4f;
			female_box_rotate (175f);
			dialog_box_guggol_megvan.Play ();
		} else if (Girls [2]) {
			Females [2].animNum = 5f;
			female_box_rotate (175f);
		} else {
			Debug.Log ("BOXALAP");
			Females [2].animNum = 3f;
			female_box_rotate (175f);
			dialog_box_alap.Play ();
		}
	}

	public void show_Szkander_alap()
	{
		
		// Flag 13 plays player reaction 14; otherwise hatNum 3 hides controls and HUD before its
		// dialog, and any other hat gives state 3 and the base dialog.
		if (Girls [13]) {
			Player_animator.SetInteger ("orom", 14);
		} else if (PlayerObject.Player.hatNum == 3) {
			this.showHideControls (false);
			HUD.SetActive (false);
			dialog_sapka_megvan.Play ();
		} else {
			Debug.Log ("BOXALAP");
			Debug.Log ("valami3");
			Females [13].animNum = 3f;
			female_box_rotate (175f);
			dialog_szkander_alap.Play ();
		}
	}

	public void GirlAnim_Box(bool clicked)
	{
		Debug.Log ("girlanim_BOX");

		// The threshold is left_biceps of 2 or more; both click branches also set the player's
		// "orom" parameter to 3.
		if (PlayerObject.Player.left_biceps >= 2f) {
			if (clicked && Girls[2]) {
				Debug.Log ("valami1");
				this.Player_animator.SetInteger ("orom", 3);
				this.showHideControls (true);
				this.female_box_rotate (175f);
			}else if (clicked) {
				Debug.Log ("valami2");
				this.Females [2].animNum = 5f;
				this.Player_animator.SetInteger ("orom", 3);
				this.female_box_rotate (175f);
			} else {
				this.Females [2].animNum = 2f;
				this.female_box_rotate (175f);
			}
		} else {
			if (clicked) {
				Debug.Log ("valami3");
				this.Females [2].animNum = 3f;
				this.female_box_rotate (175f);
			} else {
				Debug.Log ("box_animnum = 1");
				this.Females [2].animNum = 1f;
			}
		}
	}


	public void GirlAnim_Dance (bool clicked) {
		// Gated on flag 5, the Barber unlock, not on a player stat.
		if (Girls[5]) {
			if (clicked && Girls [3]) {
				this.showHideControls (true);	
			} else if (clicked){
				Debug.Log ("1");
				this.Females [3].animNum = 5f;
			}else{
				Debug.Log ("2");
				this.Females [3].animNum = 2f;
			}
		} else {
			if (clicked){	
				Debug.Log ("3");
				this.Females [3].animNum = 3f;
			}else{
				Debug.Log ("4");
				this.Females [3].animNum = 1f;
			}
		}
	}

	public void GirlAnim_Kitti (bool clicked) {
		// Three tiers: the outfit (shoe 3, pants 3, hat 2) with flags 16 and 15 and every muscle
		// at 80 or less gives 5 on click; the outfit with flag 16 alone gives 6 on click and
		// leaves idle unchanged; anything else gives 3 or 1.
		if (PlayerObject.Player.shoeNum == 3 && PlayerObject.Player.pantsNum == 3 && PlayerObject.Player.hatNum == 2 && Girls[16] && Girls[15]
			&& MusclesX_alatt(80)) {
			if (clicked && Girls[4]) {
				Females[4].animNum = 5f;
			} else if (clicked){
				Females[4].animNum = 5f;
			}else{
				Females[4].animNum = 2f;
			}
		} else if(PlayerObject.Player.shoeNum == 3 && PlayerObject.Player.pantsNum == 3 && PlayerObject.Player.hatNum == 2 && Girls[16]) {
			if (clicked){
				Females[4].animNum = 6f;
			}
		} else{
			if (clicked){	
				Females[4].animNum = 3f;
			}else{
				Females[4].animNum = 1f;
		}
		}
	}

	public void EladoAnim_Barber (bool clicked) {
		// Level 4 or an earlier unlock qualifies; clicking while unlocked opens the barber panel
		// and has the character place the player.
		if (PlayerObject.Player.level >= 4 || Girls[5]) {
			if (clicked && Girls [5]) {
				this.showHideControls (true);	
				this.go_Barber.SetActive (true);
				this.Females [5].setPlayerPosRot ();
			} else if (clicked){
				Debug.Log ("1");
				this.Females [5].animNum = 5f;
			}else{
				Debug.Log ("2");
				this.Females [5].animNum = 2f;
			}
		} else {
			if (clicked){	
				Debug.Log ("3");
				this.Females [5].animNum = 3f;
			}else{
				Debug.Log ("4");
				this.Females [5].animNum = 1f;
			}
		}
	}

	public void EladoAnim_Hair (bool clicked) {
		// ball_count must be exactly 5, the number of balls LoadBalls can count from the default
		// array.
		if (ball_count == 5 || Girls[6]) {
			if (clicked && Girls [6]) {
				this.showHideControls (true);	
				this.go_Hair.SetActive (true);
				this.Females [6].setPlayerPosRot ();
			} else if (clicked){
				this.Females [6].animNum = 5f;
			}else{
				this.Females [6].animNum = 2f;
			}
		} else {
			if (clicked){	
				this.Females [6].animNum = 3f;
			}else{
				this.Females [6].animNum = 1f;
			}
		}
	}

	public void EladoAnim_Sunglass (bool clicked) {
		// Unlocked by flag 3 (Dance) or her own flag 7.
		if (Girls[3] || Girls [7]) {
			if (clicked && Girls [7]) {
				this.showHideControls (true);	
				this.go_Sunglass.SetActive (true);
				this.Females [7].setPlayerPosRot ();
			} else if (clicked){
				this.Females [7].animNum = 5f;
			}else{
				this.Females [7].animNum = 2f;
			}
		} else {
			if (clicked){	
				this.Females [7].animNum = 3f;
			}else{
				this.Females [7].animNum = 1f;
			}
		}
	}

	public void EladoAnim_Hat (bool clicked) {
		// The requirement is flags 18 and 1; her own flag 8 matters only for opening the shop on
		// click.
		if (Girls[18] && Girls [1]) {
			if (clicked && Girls [8]) {
				this.showHideControls (true);	
				this.go_Hat.SetActive (true);
				this.Females [8].setPlayerPosRot ();
			} else if (clicked){
				this.Females [8].animNum = 5f;
			}else{
				this.Females [8].animNum = 2f;
			}
		} else {
			if (clicked){	
				this.Females [8].animNum = 3f;
			}else{
				this.Females [8].animNum = 1f;
			}
		}
	}

	public void EladoAnim_Shoe (bool clicked) {
		if (PlayerObject.Player.fekvotamasz >= 10 || Girls[9]) {
			// Flag 17 changes the click result: with it set, any click gives 6 even after
			// unlocking; without it, an unlocked click opens the shop and a first click gives 5.
			if (clicked && Girls [9] && !Girls [17]) {
				this.showHideControls (true);	
				this.go_Shoe.SetActive (true);
				this.Females [9].setPlayerPosRot ();
			} else if (clicked && !Girls [17]) {
				Debug.Log ("10 fekvő + tesójával nem beszéltünk");
				this.Females [9].animNum = 5f;
			} else if (clicked && Girls [17]) {
				Debug.Log ("10 fekvő + tesójával  beszéltünk");
				this.Females [9].animNum = 6f;
			} else {
				this.Females [9].animNum = 2f;
			}
		} else {
			if (clicked){	
				this.Females [9].animNum = 3f;
			}else{
				this.Females [9].animNum = 1f;
			}
		}
	}

	public void EladoAnim_Nutritions (bool clicked) {
		if (PlayerObject.Player.level >= 2 || Girls[10]) {
			if (clicked && Girls [10]) {
				this.Nutritions.showNutrition (0);
			} else if (clicked){
					// The first click unlocks at once. girlFelszed reloads characters and sets her
					// animNum to 4, which the next line overwrites with 2 before nutrition page 0
					// opens.
					this.girlFelszed(10);
				this.Females [10].animNum = 2f;
				this.Nutritions.showNutrition (0);
			}else{
				this.Females [10].animNum = 2f;
			}
		} else {
			if (clicked){	
				this.Females [10].animNum = 3f;
			}else{
				this.Females [10].animNum = 1f;
			}
		}
	}

	public void EladoAnim_Gatya (bool clicked) {
		if (PlayerObject.Player.left_thigh >= 30f || Girls[11]) {
			if (clicked && Girls [11]) {
				this.showHideControls (true);	
				this.go_Gatya.SetActive (true);
				this.Females [11].setPlayerPosRot ();
			} else if (clicked){
				this.Females [11].animNum = 5f;
			}else{
				this.Females [11].animNum = 2f;
			}
		} else {
			if (clicked){	
				this.Females [11].animNum = 3f;
			}else{
				// Here the locked idle state is 0, not the 1 the other handlers use.
				this.Females [11].animNum = 0f;
			}
		}
	}

	public void EladoAnim_Steroid (bool clicked) {
		// Only sunglassNum of 2 or more qualifies, with no unlock-flag alternative; an unlocked
		// click opens nutrition page 1.
		if (PlayerObject.Player.sunglassNum >= 2) {
			if (clicked && Girls [12]) {
				this.showHideControls (true);	
				this.Nutritions.showNutrition (1);
			} else if (clicked){
				this.Females [12].animNum = 5f;
			}else{
				this.Females [12].animNum = 2f;
			}
		} else {
			if (clicked){	
				this.Females [12].animNum = 3f;
			}else{
				this.Females [12].animNum = 1f;
			}
		}
	}

	public void EladoAnim_Szkander (bool clicked) {
		if (PlayerObject.Player.hatNum == 3) {
			// Clicking while unlocked restores controls and places the player but opens no panel.
			if (clicked && Girls[13]) {
				this.showHideControls (true);	
				this.Females [13].setPlayerPosRot ();
			} else if (clicked){
				this.Females [13].animNum = 5f;
			}else{
				this.Females [13].animNum = 2f;
			}
		} else {
			if (clicked){	
				this.Females [13].animNum = 3f;
			}else{
				this.Females [13].animNum = 1f;
			}
		}
	}

	public void EladoAnim_EdzoBa (bool clicked) {
		if (PlayerObject.Player.fekvotamasz >= 10) {
			// An unlocked click opens the training panel without calling showHideControls.
			if (clicked && Girls[14]) {
				this.go_Edzesek.SetActive (true);
			} else if (clicked){
				this.Females [14].animNum = 5f;
			}else{
				this.Females [14].animNum = 2f;
			}
		} else {
			if (clicked){	
				this.Females [14].animNum = 3f;
			}else{
				this.Females [14].animNum = 1f;
			}
		}
	}

	public void EladoAnim_Baratno (bool clicked) {
		// Every muscle must be strictly above 99.
		if (MusclesX_folott(99)) {
			if (clicked && Girls[15]) {
				this.Females [15].animNum = 5f;
			} else if (clicked){
				this.Females [15].animNum = 5f;
			}else{
				this.Females [15].animNum = 2f;
			}
		} else {
			if (clicked){	
				this.Females [15].animNum = 3f;
			}else{
				this.Females [15].animNum = 1f;
			}
		}
	}

	public void EladoAnim_Medence (bool clicked) {
		// Any ball with labda_medencenel set, or flag 16, qualifies; a click then always gives 5,
		// unlocked or not.
		if (Ball_1.labda_medencenel || Ball_2.labda_medencenel || Ball_3.labda_medencenel || Ball_4.labda_medencenel || Ball_5.labda_medencenel
			|| Girls[16]) {
			if (clicked) {
				this.Females [16].animNum = 5f;
			} else {
				this.Females [16].animNum = 2f;
			}
		} else {
			if (clicked){	
				this.Females [16].animNum = 3f;
			}else{
				this.Females [16].animNum = 1f;
			}
		}
	}



	public void female_ul_plusz(float value)
	{
		Debug.Log ("eredeti_ul_Z " + eredeti_ul_Z.ToString ());
		// X and Y come from the live transform and Z from the stored start, so offsets do not add
		// up: with start Z 3, calling with 1 twice leaves Z at 4.
		Females [1].gameObject.transform.position = new Vector3 (eredetiUlPos.position.x, eredetiUlPos.position.y, eredeti_ul_Z + value);
	}

	public void female_box_rotate(float value)
	{
		// Y is rebuilt from the fixed 105, so 175 always gives 280 however often it is called; X
		// and Z keep their current angles.
		Females [2].gameObject.transform.rotation = Quaternion.Euler (eredetiBox_Rot.eulerAngles.x, eredeti_Box_Rot_Y + value, eredetiBox_Rot.eulerAngles.z);
	}

	public void female_dance_rotate(float value)
	{
		// Same scheme with a fixed base of -170: a value of 0 gives -170.
		Females [3].gameObject.transform.rotation = Quaternion.Euler (eredetiDance_Rot.eulerAngles.x, eredeti_Dance_Rot_Y + value, eredetiDance_Rot.eulerAngles.z);
	}

	public void girlFelszed(int girlNumber)
	{
		Debug.Log ("GirlFelszed: " + girlNumber);
		// girlNumber must be inside Girls. The save comes before LoadGirls(false), which reloads
		// from storage; set_coins then reloads again and updates colliders and balls.
		Girls[girlNumber] = true;
		PlayerObject.Player.save_Girls (Girls);
		this.LoadGirls (false);
		this.set_coins ();
	}

	public void Pig_Beszel()
	{
		Pig.setSetal (false);
	}

	public void show_comb()
	{
		// shoeNum 1 blocks leg training with a dialog; any other shoe opens level selector 8.
		if (PlayerObject.Player.shoeNum == 1) {
			dialog_Edzes_Comb.Play ();
		} else {
			LevelSelector.showLevelSelector (8);
		}
	}

	public void show_vadli()
	{
		if (PlayerObject.Player.shoeNum == 1) {
			dialog_Edzes_Comb.Play ();
		} else {
			LevelSelector.showLevelSelector (9);
		}
	}

	public void show_running()
	{
		// Needs every muscle above 79 to open level selector 10.
		if (MusclesX_folott(79)) {
			LevelSelector.showLevelSelector (10);
		} else {
			dialog_Edzes_Running.Play ();
		}
	}

	public void Show_Unlock_Item(int value)
	{
		SFX.PopupOpen ();
		this.girlfelszedNumber = value;
		// The price is always 5 regardless of the item.
		this.diamondNumber = 5;

		txt_Unlock_Item.text = "UNLOCK FOR " + diamondNumber.ToString () + "              ?";
		go_Unlock_Item.SetActive (true);
	}

	public void Unlock_Item()
	{
		// If diamonds fall short, nothing is unlocked or charged. On success the unlock runs
		// first, then -5 is written to diamondplus rather than to diamond directly.
		if (PlayerObject.diamond >= diamondNumber) {
			SFX.PopupEat ();
			this.girlFelszed (girlfelszedNumber);
			PlayerObject.diamondplus = -diamondNumber;
			go_Unlock_Unlocked.SetActive (true);
		} else {
			SFX.PopupCant ();
			go_Unlock_Item_Cant.SetActive (true);
		}
	}

	private bool MusclesX_alatt(int value)
	{
		// True only when all 17 stats are at or below value; one stat at 81 against 80 makes it
		// false.
		if (
			PlayerObject.Player.abs <= value
			&& PlayerObject.Player.neck <= value
			&& PlayerObject.Player.back <= value
			&& PlayerObject.Player.hip <= value

			&& PlayerObject.Player.left_shoulder <= value
			&& PlayerObject.Player.left_biceps <= value
			&& PlayerObject.Player.left_triceps <= value
			&& PlayerObject.Player.left_forearm <= value
			&& PlayerObject.Player.left_calf <= value
			&& PlayerObject.Player.left_thigh <= value
			&& PlayerObject.Player.chest <= value

			&& PlayerObject.Player.right_shoulder <= value
			&& PlayerObject.Player.right_biceps <= value
			&& PlayerObject.Player.right_triceps <= value
			&& PlayerObject.Player.right_forearm <= value
			&& PlayerObject.Player.right_calf <= value
			&& PlayerObject.Player.right_thigh <= value
		) {
		return true;
		} else {
		return false;
		}
	}

	public bool MusclesX_folott(int value)
	{
		// Strict counterpart: every one of the same 17 stats must exceed value, so a stat equal to
		// value fails.
		if (
			PlayerObject.Player.abs > value
			&& PlayerObject.Player.neck > value
			&& PlayerObject.Player.back > value
			&& PlayerObject.Player.hip > value

			&& PlayerObject.Player.left_shoulder > value
			&& PlayerObject.Player.left_biceps > value
			&& PlayerObject.Player.left_triceps > value
			&& PlayerObject.Player.left_forearm > value
			&& PlayerObject.Player.left_calf > value
			&& PlayerObject.Player.left_thigh > value
			&& PlayerObject.Player.chest > value

			&& PlayerObject.Player.right_shoulder > value
			&& PlayerObject.Player.right_biceps > value
			&& PlayerObject.Player.right_triceps > value
			&& PlayerObject.Player.right_forearm > value
			&& PlayerObject.Player.right_calf > value
			&& PlayerObject.Player.right_thigh > value
		) {
		return true;
		} 

		Debug.Log ("MUSCLE X alatt");
		return false;
	}
	// ***Audio Settings*** //
	public void setMusicVolume(float value){
		this.Music.volume = value;
	}

	public void setSfxVolume(float value){
		// The water source gets half the slider value: 1.0 becomes 0.5.
		this.Sfx_water.volume = value / 2f;
	}
}
