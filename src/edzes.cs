/*
 * Runs a timed training session: ShowEdzes resets and shows it, a caller polls Timer each frame
 * for the countdown and the popup particles, and endEdzes plays the result effect and hands reward
 * display to the exercise component picked by EdzesNum (1–11). For the level selector,
 * countEdzesMuscles zeroes the seventeen muscle fields, calls the chosen component's Datas, then
 * sums left and right sides into eleven groups and shows up to three of them. After a session,
 * setEdzesDatas scales the gains by a star factor, setMuscleDatas snapshots them into allMuscles,
 * and saveDatas adds that snapshot to the player's stats, caps them, passes on the bonuses and
 * zeroes everything. The weight objects are shown per exercise and level by first hiding all of
 * them and then enabling a subset.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class edzes : MonoBehaviour {


	/// <summary>
	/// Holds the particle instantiated most recently; Timer moves it to a random spot right after
	/// creating it.
	/// </summary>
	public GameObject foo;

	public playerObject PlayerObject;
	public player_nohuman NoHuman;
	public GameObject PLAYER;
	public flycamera FlyCamera;
	public camera_shake Camera_Shake;
	public levelSelector LevelSelector;
	public rewards Rewards;
	public bars Bars;
	public counter Counter;

	/// <summary>
	/// Start replaces any assigned value with the Animator on this same GameObject.
	/// </summary>
	public Animator Anim_NO_HUMAN;
	public Animator Anim_PLAYER;
	public Animator anim_takaro;
	public Animator anim_counter;
	public Animator anim_reps;
	public Animator anim_time_3sec;
	public GameObject joyMove;
	public GameObject joyRot;
	public GameObject edzesGomb;
	public GameObject btn_huzo;

	//EDZES VALUES
	public int EdzesNum;
	/// <summary>
	/// Set to 0 by ShowEdzes; setEdzesDatas compares it with maxRep to pick the star count.
	/// </summary>
	public int reps;
	public int maxRep;
	/// <summary>
	/// Baseline for Timer's particle delay; it cancels out of the formula, so the delay depends
	/// only on timeLeft.
	/// </summary>
	public float time = 15f;
	public float timeLeft;
	/// <summary>
	/// While false, Timer always spawns particle_push instead of a random choice of the three
	/// popups.
	/// </summary>
	public bool pushed;
	/// <summary>
	/// Once true, Timer stops counting down and spawns no more particles.
	/// </summary>
	public bool completed;

	public GameObject go_HUD;
	public GameObject go_TAKARO;
	public GameObject go_COUNTER;
	public GameObject go_particle_GOOD;
	public GameObject go_particle_NICE;
	public GameObject go_particle_STARS;
	public GameObject go_REPS;
	/// <summary>
	/// Rebuilt by ShowEdzes to hold the GOOD and NICE particle objects.
	/// </summary>
	public GameObject[] particles;

	public Text txt_reps;
	public Text txt_reps_nagy;

	public GameObject go_chest;

	//EDZESEK

	//1 FEKVOTAMASZ
	public fekvotamasz Fekvotamasz;
	//2 HÚZÓ
	public huzo Huzo;
	//3 BICEPS
	public biceps Biceps;
	//4 HAS
	public abs Abs;
	//5 MELL
	public chest Chest;
	//6 VÁLL
	public vall Vall;
	//7 TRICEPS
	public triceps Triceps;
	//8 KOMB
	public comb Comb;
	//9 VÁDLI
	public calf Calf;
	//10 FUTÁS
	public running Runnging;
	//11 GUGGOLÁS
	public box Box;
	public GameObject go_fekvotamasz_push;
	public GameObject txt_edzes;
	public Text txt_edzesrep;


	public GameObject fireworks;

	//VALUES
	private float[] muscles;
	/// <summary>
	/// After setMuscleDatas this refers to the same 17-slot array as muscles, ordered abs, neck,
	/// back, hip, then the left side, chest, then the right side; saveDatas reads it by that index
	/// order.
	/// </summary>
	public float[] allMuscles;
	/// <summary>
	/// The session's muscle gains; countEdzesMuscles and saveDatas both reset them to 0.
	/// </summary>
	public float abs;
	public float neck;
	public float back;
	public float hip;
	public float left_shoulder;
	public float left_biceps;
	public float left_triceps;
	public float left_forearm;
	public float left_calf;
	public float left_thigh;
	public float chest;
	public float right_shoulder;
	public float right_biceps;
	public float right_triceps;
	public float right_calf;
	public float right_thigh;
	public float right_forearm = 1f;
	/// <summary>
	/// Shown as the health bonus in the level selector and copied to PlayerObject.healthplus by
	/// saveDatas.
	/// </summary>
	public int healtplus;
	//money
	public int moneyPlusLVL1 = 5;
	public int moneyPlusLVL2 = 5;
	public int moneyPlusLVL3 = 6;
	public int moneyPlusLVL4 = 6;
	public int moneyPlusLVL5 = 7;
	/// <summary>
	/// setEdzesDatas scales it by the star factor and floors it, e.g. 7 × 0.6 = 4.2 becomes 4.
	/// </summary>
	public int moneyplus;
	public int diamondplus;

	public Text txt_timer;
	public Text txt_rep;
	public GameObject CantTrain_energie;
	public GameObject CantTrain_diamond;
	public GameObject CantTrain_buy;
	//random particles
	private bool createRandom = true;

	//BICEPS
	public GameObject go_sulyzo_L;
	public GameObject go_sulyzo_S_L;
	public GameObject go_sulyzo_L_L;
	public GameObject go_sulyzo_XL_L;

	public GameObject go_sulyzo_R;
	public GameObject go_sulyzo_S_R;
	public GameObject go_sulyzo_L_R;
	public GameObject go_sulyzo_XL_R;

	//TRICEPS
	public GameObject go_sulyzo_triceps;
	public GameObject go_sulyzo_S_triceps;
	public GameObject go_sulyzo_L_triceps;
	public GameObject go_sulyzo_XL_triceps;

	//MELL
	public GameObject go_sulyzo_mell;
	public GameObject go_sulyzo_S_mell;
	public GameObject go_sulyzo_L_mell;
	public GameObject go_sulyzo_XL_mell;

	//KOMB
	public GameObject go_sulyzo_comb;
	public GameObject go_sulyzo_S_comb;
	public GameObject go_sulyzo_L_comb;
	public GameObject go_sulyzo_XL_comb;

	public GameObject go_chest_sulyzo_elrejt;
	public GameObject go_comb_sulyzo_elrejt;

	/// <summary>
	/// Compared against timeNow, so it uses the same accumulated-seconds scale.
	/// </summary>
	private float timeNextParticle;
	/// <summary>
	/// Accumulates deltaTime rounded to two decimals, so a 0.004 s frame adds 0 and a 0.016 s frame
	/// adds 0.02.
	/// </summary>
	private float timeNow;
	private int randomParticle = 0;
	private float x;
	private float y;
	private float z;
	private Vector3 pos;

	/// <summary>
	/// Makes the ticking sound play only once per session; ShowEdzes clears it.
	/// </summary>
	private bool playTictac;

	// Use this for initialization
	void Start () {
		Anim_NO_HUMAN = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () {

	}


	/// <summary>
	/// Resets reps, completed and the tick flag, stores the level's rep target and time, and shows
	/// the timer rounded to whole seconds, e.g. 14.6 shows "15 SEC".
	/// </summary>
	public void ShowEdzes(int edzesNumValue, float timeLeftValue, int maxRepValue){


		playTictac = false;
		Debug.Log ("edzesObject.showedzes");
		EdzesNum = edzesNumValue;
		completed = false;
		reps = 0;
		maxRep = maxRepValue;
		// The selected exercise number is passed on so NoHuman can show the matching figure.
		NoHuman.showNoHuman(EdzesNum);
		particles = new GameObject[]{ go_particle_GOOD, go_particle_NICE };
		Camera_Shake.enabled = true;
		timeLeft = timeLeftValue;
		txt_timer.color = Color.white;
		Bars.In (); 

		txt_timer.transform.parent.gameObject.SetActive(true);
		txt_timer.gameObject.SetActive (true);
		txt_timer.text = Mathf.Round (timeLeftValue).ToString () + " SEC";

		// Speed 0 plus Play at normalized time 0 leaves the reps animation frozen on its first
		// frame.
		anim_reps.speed = 0f;
		anim_reps.Play ("anim_reps", 0, 0f);
	}

	/// <summary>
	/// Sets completed before showing rewards; a true value also halts Timer, and the effect spawned
	/// under the shaking camera depends on it.
	/// </summary>
	public void endEdzes(bool completedValue){
		PlayerObject.GameLogic.MUSIC.playRandomMusic (PlayerObject.Player.music);

		completed = completedValue;
		Camera_Shake.enabled = false;
		txt_timer.text = "0";
		anim_takaro.Play("anim_takaro", 0, 0f);
		anim_takaro.speed = 0f;
		anim_takaro.Play ("anim_times_up", 0, 0f);
		anim_takaro.speed = 1f;
		// The result particle is parented to the camera's transform, so it moves with the camera
		// and its shake.
		if (completed) {
			foo = (GameObject)Instantiate (Resources.Load ("particles/particle_LEVEL_COMPLETED"), Camera_Shake.gameObject.transform);
		} else {
			foo = (GameObject)Instantiate (Resources.Load ("particles/particle_TIME_UP"), Camera_Shake.gameObject.transform);
		}
		showRewards ();
	}

	/// <summary>
	/// Dispatches on EdzesNum; any value outside 1–11 shows no rewards.
	/// </summary>
	private void showRewards(){
		switch (EdzesNum) {
		case 1:
			Fekvotamasz.ShowRewards ();
			break;
		case 2:
			Huzo.ShowRewards ();
			break;
		case 3:
			Biceps.ShowRewards ();
			break;
		case 4:
			Abs.ShowRewards ();
			break;
		case 5:
			Chest.ShowRewards ();
			break;
		case 6:
			Vall.ShowRewards ();
			break;
		case 7:
			Triceps.ShowRewards ();
			break;
		case 8:
			Comb.ShowRewards ();
			break;
		case 9:
			Calf.ShowRewards ();
			break;
		case 10:
			Runnging.ShowRewards ();
			break;
		case 11:
			Box.ShowRewards ();
			break;
		}
	}

	/// <summary>
	/// The values are written straight into the camera_shake component, which is enabled only
	/// between ShowEdzes and endEdzes.
	/// </summary>
	public void Camera_Shaking(float amount, float shakeTime){

		Camera_Shake.shakeAmount = amount;
		Camera_Shake.shake = shakeTime;
	}


	/// <summary>
	/// Meant to be called once per frame; each call subtracts the frame time, updates the
	/// two-decimal display and possibly spawns a popup, then returns the remaining time for the
	/// caller to test.
	/// </summary>
	public float Timer()
	{
		if (!completed) {
			timeLeft -= Time.deltaTime;
			txt_timer.text = RoundX (timeLeft, 2).ToString ();
			timeNow = timeNow + RoundX(Time.deltaTime, 2);

			// From 4 seconds left the text turns red and the 3-second animation is enabled on
			// every call, but the tick sound is guarded to play once.
			if (timeLeft <= 4f) {
				if (!playTictac) {
					PlayerObject.GameLogic.SFX.PopupTicTac ();
					playTictac = true;
				}
				txt_timer.color = Color.red;
				anim_time_3sec.enabled = true;
			}


			if (createRandom) {
				createRandom = false;
				// The range simplifies to timeLeft to timeLeft + 5; divided by 10 below, e.g.
				// timeLeft 12 gives a gap of 1.2–1.7 s of timeNow, so popups come faster as time
				// runs out.
				float waitForNext = Random.Range ((time + (timeLeft-time)), time + 5f + (timeLeft-time));
				timeNextParticle = timeNow + (waitForNext/10f);

			}

			// When the scheduled moment passes, createRandom is set again so the next call
			// schedules a fresh delay.
			if (timeNextParticle <= timeNow) {

				createRandom = true;
				timeNextParticle = 0f;
				// The integer overload excludes the upper bound, so this yields 1, 2 or 3, one per
				// popup case.
				randomParticle = Random.Range (1, 4);
				if (pushed == false) {
					foo = (GameObject)Instantiate (Resources.Load ("particles/particle_push"), Camera_Shake.gameObject.transform);
				} else {
					
					switch (randomParticle) {
					case 1:
						foo = (GameObject)Instantiate (Resources.Load ("particles/particle_push"), Camera_Shake.gameObject.transform);
						break;
					case 2:
						foo = (GameObject)Instantiate (Resources.Load ("particles/particle_faster"), Camera_Shake.gameObject.transform);
						break;
					case 3:
						foo = (GameObject)Instantiate (Resources.Load ("particles/particle_harder"), Camera_Shake.gameObject.transform);
						break;
					}

				}
					
				// Integer ranges give x 65–99 and y −10–39, scaled to 0.65–0.99 and −0.10–0.39 in
				// the camera's local space, 1.5 units ahead.
				x = Random.Range (65, 100);
				y = Random.Range (-10, 40);
				z = 1.5f;
				pos = new Vector3 (x / 100f, y / 100f, z);

				foo.transform.localPosition = pos;

				PlayerObject.GameLogic.SFX.EdzesFelugro ();
				randomParticle = 0;

			}
		}
		return timeLeft;
	}

	/// <summary>
	/// Rounds to a fixed number of decimals, e.g. 3.14159 with 2 digits gives 314.159 → 314 → 3.14;
	/// Mathf.Round sends exact halves to the even neighbour.
	/// </summary>
	private static float RoundX(float value, int digits)
	{
		float multiplier = Mathf.Pow(10f, digits);
		return Mathf.Round(value * multiplier) / multiplier;
	}



	/// <summary>
	/// Uses the level selector's choice, not EdzesNum; exercise 10 takes no level and 11 has no
	/// case, so for 11 every muscle field stays 0.
	/// </summary>
	private void loadEdzesLevelMuscles()
	{
		switch (LevelSelector.EdzesNum) {
		case 1:
			Fekvotamasz.Datas (LevelSelector.EdzesLevelNum);
			break;
		case 2:
			Huzo.Datas (LevelSelector.EdzesLevelNum);
			break;
		case 3:
			Biceps.Datas (LevelSelector.EdzesLevelNum);
			break;

		case 4:
			Abs.Datas (LevelSelector.EdzesLevelNum);
			break;

		case 5:
			Chest.Datas (LevelSelector.EdzesLevelNum);
			break;

		case 6:
			Vall.Datas (LevelSelector.EdzesLevelNum);
			break;

		case 7:
			Triceps.Datas (LevelSelector.EdzesLevelNum);
			break;

		case 8:
			Comb.Datas (LevelSelector.EdzesLevelNum);
			break;

		case 9:
			Calf.Datas (LevelSelector.EdzesLevelNum);
			break;

		case 10: 
			Runnging.Datas ();
			break;
		}
	}
		
	/// <summary>
	/// The fields must be zeroed first, because only what Datas leaves in them is shown; the eleven
	/// groups below are in a different order from setMuscleDatas.
	/// </summary>
	public void countEdzesMuscles()
	{
		abs = 0f;
		neck = 0f;
		back = 0f;
		hip = 0f;
		left_shoulder = 0f;
		left_biceps = 0f;
		left_triceps = 0f;
		left_forearm = 0f;
		left_calf = 0f;
		left_thigh = 0f;
		chest = 0f;
		right_shoulder = 0f;
		right_biceps = 0f;
		right_triceps = 0f;
		right_forearm = 0f;
		right_calf = 0f;
		right_thigh = 0f;

		loadEdzesLevelMuscles ();

		muscles = new float[]{
			abs,
			neck,
			back,
			hip,
			left_shoulder + right_shoulder,
			left_biceps + right_biceps,
			left_triceps + right_triceps,
			left_forearm + right_forearm,
			left_thigh + right_thigh,
			chest,
			left_calf + right_calf,
		};

		// Counts the label slots from 1, the slot setEdzesMuscleText fills first; positive groups
		// past the third find no slot and are not shown.
		int count = 1;
		hideLevelSelectorMuscleTexts ();

		// Running shows a fixed "ALL MUSCLE -50" line instead of per-muscle gains, takes its
		// health value from Runnging.EdzesObject, and hides level navigation and stars.
		if (LevelSelector.EdzesNum == 10) {
			LevelSelector.txt_izom_2.transform.gameObject.SetActive (true);
			LevelSelector.txt_izom_2_value.transform.gameObject.SetActive (true);
			LevelSelector.txt_izom_2.text = "ALL MUSCLE";
			LevelSelector.txt_izom_2_value.text = "-" + 50;
			LevelSelector.txt_healthPlus_value.text = Runnging.EdzesObject.healtplus.ToString();
			LevelSelector.go_next.SetActive (false);
			LevelSelector.go_prev.SetActive (false);
			LevelSelector.txt_level.text = string.Empty;
			LevelSelector.go_stars.SetActive (false);
		} else {
			LevelSelector.go_next.SetActive (true);
			LevelSelector.go_prev.SetActive (true);
			// Only groups with a positive gain use a label slot, in array order, so e.g. with only
			// biceps and chest positive, biceps fills slot 1 and chest slot 2.
			for (int i = 0; i < muscles.Length; i++) {
				if (muscles [i] > 0f) {
					setEdzesMuscles (i, count, muscles [i]);
					count++;
				}
			}
		}
	}
		
	private void hideLevelSelectorMuscleTexts(){
		LevelSelector.txt_izom_1.transform.gameObject.SetActive (false);
		LevelSelector.txt_izom_1_value.transform.gameObject.SetActive (false);
		LevelSelector.txt_izom_2.transform.gameObject.SetActive (false);
		LevelSelector.txt_izom_2_value.transform.gameObject.SetActive (false);
		LevelSelector.txt_izom_3.transform.gameObject.SetActive (false);
		LevelSelector.txt_izom_3_value.transform.gameObject.SetActive (false);
	}

	/// <summary>
	/// The index follows the grouped array built in countEdzesMuscles: 0 abs … 4 shoulders, 8
	/// thighs, 9 chest, 10 calves.
	/// </summary>
	private void setEdzesMuscles(int muscle, int textNumberValue, float value)
	{
		Debug.Log ("MUSCLE: " + muscle);
		switch (muscle) {
		case 0:
			setEdzesMuscleText ("ABS", textNumberValue, value);
			break;
		case 1:
			setEdzesMuscleText ("NECK", textNumberValue, value);
			break;
		case 2:
			setEdzesMuscleText ("BACK", textNumberValue, value);
			break;
		case 3:
			setEdzesMuscleText ("HIP", textNumberValue, value);
			break;
		case 4:
			 setEdzesMuscleText ("SHOULDERS", textNumberValue, value);
			break;
		case 5:
			setEdzesMuscleText ("BICEPSES", textNumberValue, value);
			break;
		case 6:
			setEdzesMuscleText ("TRICEPSES", textNumberValue, value);
			break;
		case 7:
			setEdzesMuscleText ("FOREARMS ", textNumberValue, value);
			break;
		case 8:
			setEdzesMuscleText ("THIGHS", textNumberValue, value);
			break;
		case 9:
			setEdzesMuscleText ("CHEST", textNumberValue, value);
			break;
		case 10:
			setEdzesMuscleText ("CALFS", textNumberValue, value);
			break;
		}
	}

	/// <summary>
	/// The shown value is the gain times 10, e.g. 0.5 displays "+5"; each call also refreshes the
	/// health label.
	/// </summary>
	private void setEdzesMuscleText(string muscle, int textNumberValue, float value){
		switch (textNumberValue) {
		case 1:
			LevelSelector.txt_izom_1.transform.gameObject.SetActive (true);
			LevelSelector.txt_izom_1_value.transform.gameObject.SetActive (true);
			LevelSelector.txt_izom_1.text = muscle;
			LevelSelector.txt_izom_1_value.text = "+" + (value * 10f).ToString ();
			break;
		case 2:
			LevelSelector.txt_izom_2.transform.gameObject.SetActive (true);
			LevelSelector.txt_izom_2_value.transform.gameObject.SetActive (true);
			LevelSelector.txt_izom_2.text = muscle;
			LevelSelector.txt_izom_2_value.text = "+" + (value * 10f).ToString ();
			break;
		case 3:
			LevelSelector.txt_izom_3.transform.gameObject.SetActive (true);
			LevelSelector.txt_izom_3_value.transform.gameObject.SetActive (true);
			LevelSelector.txt_izom_3.text = muscle;
			LevelSelector.txt_izom_3_value.text = "+" + (value * 10f).ToString ();
			break;
		}
		LevelSelector.txt_healthPlus_value.text = healtplus.ToString ();
	}


	/// <summary>
	/// Multiplies by level + 1 for levels 1–4, e.g. 0.1 at level 3 gives 0.4; any other level
	/// returns the value unchanged.
	/// </summary>
	public float setLevel_PercentMinus(float percentminusValue, int levelValue)
	{
		switch (levelValue) {
		case 1:
			percentminusValue *= 2f;
			break;
		case 2:
			percentminusValue *= 3f;
			break;
		case 3:
			percentminusValue *= 4f;
			break;
		case 4:
			percentminusValue *= 5f;
			break;
		}

		return percentminusValue;
	}


	/// <summary>
	/// Snapshots the current per-side fields; saveDatas later reloads the fields from this
	/// snapshot, so it must be taken after setEdzesDatas has scaled them for the scaled values to
	/// be saved.
	/// </summary>
	public void setMuscleDatas()
	{
		this.muscles = new float[] {
			abs,
			neck,
			back, 
			hip, 
			left_shoulder, 
			left_biceps, 
			left_triceps, 
			left_forearm, 
			left_calf, 
			left_thigh, 
			chest, 
			right_shoulder, 
			right_biceps, 
			right_triceps, 
			right_forearm, 
			right_calf, 
			right_thigh
		};
		// Shares the array rather than copying it, so muscles and allMuscles refer to the same
		// array until countEdzesMuscles replaces muscles.
		this.allMuscles = muscles;
	}

	/// <summary>
	/// Overwrites the fields with the allMuscles snapshot, so the values at the last setMuscleDatas
	/// call are the ones added to the player.
	/// </summary>
	public void saveDatas()
	{
		this.abs = allMuscles [0];
		this.neck = allMuscles [1];
		this.back = allMuscles [2];
		this.hip = allMuscles [3];
		this.left_shoulder = allMuscles [4];
		this.left_biceps = allMuscles [5];
		this.left_triceps = allMuscles [6];
		this.left_forearm = allMuscles [7];
		this.left_calf = allMuscles [8];
		this.left_thigh = allMuscles [9];
		this.chest = allMuscles [10];
		this.right_shoulder = allMuscles [11];
		this.right_biceps = allMuscles [12];
		this.right_triceps = allMuscles [13];
		this.right_forearm = allMuscles [14];
		this.right_calf = allMuscles [15];
		this.right_thigh = allMuscles [16];
		PlayerObject.level_up = false;

		PlayerObject.Player.abs += this.abs;
		PlayerObject.Player.neck += neck;
		PlayerObject.Player.back += back;
		PlayerObject.Player.hip += hip;

		PlayerObject.Player.left_shoulder += left_shoulder;
		PlayerObject.Player.left_biceps += left_biceps;
		PlayerObject.Player.left_triceps += left_triceps;
		PlayerObject.Player.left_forearm += left_forearm;
		PlayerObject.Player.left_calf += left_calf;
		PlayerObject.Player.left_thigh += left_thigh;
		PlayerObject.Player.chest += chest;

		PlayerObject.Player.right_shoulder += right_shoulder;
		PlayerObject.Player.right_biceps += right_biceps;
		PlayerObject.Player.right_triceps += right_triceps;
		PlayerObject.Player.right_forearm += right_forearm;
		PlayerObject.Player.right_calf += right_calf;
		Debug.Log ("RIGHT THIGH elotte: " + PlayerObject.Player.right_thigh);
		Debug.Log ("RIGHT THIGH plusz: " + right_thigh);
		PlayerObject.Player.right_thigh += right_thigh;
		Debug.Log ("RIGHT THIGH utana: " + PlayerObject.Player.right_thigh);

		Debug.Log ("SZETOOOOOOOIIIID: " + PlayerObject.Player.nutrition_number);
		// Every muscle stat is capped at 80 after the addition unless nutrition_number is 5, in
		// which case no cap applies.
		if (PlayerObject.Player.nutrition_number != 5) {
			if (PlayerObject.Player.abs > 80f) {
				PlayerObject.Player.abs = 80f;
			}
			if (PlayerObject.Player.neck > 80f) {
				PlayerObject.Player.neck = 80f;
			}
			if (PlayerObject.Player.back > 80f) {
				PlayerObject.Player.back = 80f;
			}
			if (PlayerObject.Player.hip > 80f) {
				PlayerObject.Player.hip = 80f;
			}
			if (PlayerObject.Player.left_shoulder > 80f) {
				PlayerObject.Player.left_shoulder = 80f;
			}
			if (PlayerObject.Player.left_biceps > 80f) {
				PlayerObject.Player.left_biceps = 80f;
			}
			if (PlayerObject.Player.left_triceps > 80f) {
				PlayerObject.Player.left_triceps = 80f;
			}
			if (PlayerObject.Player.left_forearm > 80f) {
				PlayerObject.Player.left_forearm = 80f;
			}
			if (PlayerObject.Player.left_calf > 80f) {
				PlayerObject.Player.left_calf = 80f;
			}
			if (PlayerObject.Player.left_thigh > 80f) {
				PlayerObject.Player.left_thigh = 80f;
			}
			if (PlayerObject.Player.chest > 80f) {
				PlayerObject.Player.chest = 80f;
			}
			if (PlayerObject.Player.right_shoulder > 80f) {
				PlayerObject.Player.right_shoulder = 80f;
			}
			if (PlayerObject.Player.right_biceps > 80f) {
				PlayerObject.Player.right_biceps = 80f;
			}
			if (PlayerObject.Player.right_triceps > 80f) {
				PlayerObject.Player.right_triceps = 80f;
			}
			if (PlayerObject.Player.right_forearm > 80f) {
				PlayerObject.Player.right_forearm = 80f;
			}
			if (PlayerObject.Player.right_calf > 80f) {
				PlayerObject.Player.right_calf = 80f;
			}
			if (PlayerObject.Player.right_thigh > 80f) {
				PlayerObject.Player.right_thigh = 80f;
			}
		}

		PlayerObject.healthplus = healtplus;
		PlayerObject.moneyplus = moneyplus;
		PlayerObject.diamondplus = diamondplus;

		// Everything is zeroed so the next session starts from empty gains and bonuses.
		this.abs = 0f;
		neck = 0f;
		back = 0f;
		hip = 0f;
		left_shoulder = 0f;
		left_biceps = 0f;
		left_triceps = 0f;
		left_forearm = 0f;
		left_calf = 0f;
		left_thigh = 0f;
		chest = 0f;
		right_shoulder = 0f;
		right_biceps = 0f;
		right_triceps = 0f;
		right_forearm = 0f;
		right_calf = 0f;
		right_thigh = 0f;
		moneyplus = 0;
		healtplus = 0;
		diamondplus = 0;
	}

	/// <summary>
	/// Picks stars and a gain factor from reps, e.g. maxRep 30: 30 gives 3 stars (×1); 20–29 gives
	/// 2 (×0.6, threshold floor of 30/1.5 = 20); 10–19 gives 1 (×0.3, integer 30/3); fewer gives 0
	/// (×0). A count above maxRep fails the equality test and lands in a lower tier.
	/// </summary>
	public void setEdzesDatas()
	{
		float s = 1f;
		if (reps == maxRep) {
			s = 1f;
			Rewards.stars = 3;
		} else if (reps >= Mathf.Floor (maxRep / 1.5f)) {
			s = 0.6f;
			Rewards.stars = 2;
		} else if (reps >= Mathf.Floor (maxRep / 3)) {
			s = 0.3f;
			Rewards.stars = 1;
		} else {
			s = 0f;
			Rewards.stars = 0;
		}

		abs *= s;
		neck *= s;
		back *= s;
		hip *= s;
		left_shoulder *= s;
		left_biceps *= s;
		left_triceps *= s;
		left_forearm *= s;
		left_calf *= s;
		left_thigh *= s;
		chest *= s;
		right_shoulder *= s;
		right_biceps *= s;
		right_triceps *= s;
		right_forearm *= s;
		right_calf *= s;
		right_thigh *= s;
		moneyplus = (int)Mathf.Floor (moneyplus * s);
		// Progress is saved only when the new star count beats the one stored for this level.
		if (LevelSelector.starsNum < Rewards.stars) {
			LevelSelector.saveEdzes (EdzesNum, LevelSelector.EdzesLevelNum, 1, Rewards.stars);
		}
	}

	/// <summary>
	/// Every show method calls this first, so only one exercise's weights are visible at a time.
	/// </summary>
	public void hideAllSulyzo(){
		hideSulyzoBiceps ();
		hideSulyzoTriceps ();
		hideSulyzoMell ();
		hideSulyzoComb ();
	}

	public void hideSulyzoBiceps(){
		go_sulyzo_L.SetActive (false);
		go_sulyzo_S_L.SetActive (false);
		go_sulyzo_S_R.SetActive (false);
		go_sulyzo_L_L.SetActive (false);
		go_sulyzo_R.SetActive (false);
		go_sulyzo_L_R.SetActive (false);
		go_sulyzo_XL_L.SetActive (false);
		go_sulyzo_XL_R.SetActive (false);
	}

	public void hideSulyzoTriceps(){
		go_sulyzo_triceps.SetActive (false);
		go_sulyzo_S_triceps.SetActive (false);
		go_sulyzo_L_triceps.SetActive (false);
		go_sulyzo_XL_triceps.SetActive (false);
	}

	public void hideSulyzoMell(){
		go_sulyzo_mell.SetActive (false);
		go_sulyzo_S_mell.SetActive (false);
		go_sulyzo_L_mell.SetActive (false);
		go_sulyzo_XL_mell.SetActive (false);
	}

	public void hideSulyzoComb(){
		go_sulyzo_comb.SetActive (false);
		go_sulyzo_S_comb.SetActive (false);
		go_sulyzo_L_comb.SetActive (false);
		go_sulyzo_XL_comb.SetActive (false);
	}

	/// <summary>
	/// Both handles are always shown; levels 1–3 add the matching plate size, levels 4 and 5 add
	/// all three, and any other level shows handles only.
	/// </summary>
	public void showSulyzoBiceps(int levelNum){
		hideAllSulyzo ();
		go_sulyzo_L.SetActive (true);
		go_sulyzo_R.SetActive (true);
		switch (levelNum) {
		case 1:
			go_sulyzo_S_L.SetActive (true);
			go_sulyzo_S_R.SetActive (true);
			break;
		case 2:
			go_sulyzo_L_L.SetActive (true);
			go_sulyzo_L_R.SetActive (true);
			break;
		case 3:
			go_sulyzo_XL_L.SetActive (true);
			go_sulyzo_XL_R.SetActive (true);
			break;
		case 4:
			go_sulyzo_S_L.SetActive (true);
			go_sulyzo_S_R.SetActive (true);
			go_sulyzo_L_L.SetActive (true);
			go_sulyzo_L_R.SetActive (true);
			go_sulyzo_XL_L.SetActive (true);
			go_sulyzo_XL_R.SetActive (true);
			break;
		case 5:
			go_sulyzo_S_L.SetActive (true);
			go_sulyzo_S_R.SetActive (true);
			go_sulyzo_L_L.SetActive (true);
			go_sulyzo_L_R.SetActive (true);
			go_sulyzo_XL_L.SetActive (true);
			go_sulyzo_XL_R.SetActive (true);
			break;
		}
	}

	/// <summary>
	/// Same level pattern as the biceps weights, with a single set for triceps.
	/// </summary>
	public void showSulyzoTriceps(int levelNum){
		hideAllSulyzo ();
		go_sulyzo_triceps.SetActive (true);
		switch (levelNum) {
		case 1:
			go_sulyzo_S_triceps.SetActive (true);
			break;
		case 2:
			go_sulyzo_L_triceps.SetActive (true);
			break;
		case 3:
			go_sulyzo_XL_triceps.SetActive (true);
			break;
		case 4:
			go_sulyzo_S_triceps.SetActive (true);
			go_sulyzo_L_triceps.SetActive (true);
			go_sulyzo_XL_triceps.SetActive (true);
			break;
		case 5:
			go_sulyzo_S_triceps.SetActive (true);
			go_sulyzo_L_triceps.SetActive (true);
			go_sulyzo_XL_triceps.SetActive (true);
			break;
		}
	}

	/// <summary>
	/// Same level pattern, for the chest weight set.
	/// </summary>
	public void showSulyzoMell(int levelNum){
		hideAllSulyzo ();
		go_sulyzo_mell.SetActive (true);
		switch (levelNum) {
		case 1:
			go_sulyzo_S_mell.SetActive (true);
			break;
		case 2:
			go_sulyzo_L_mell.SetActive (true);
			break;
		case 3:
			go_sulyzo_XL_mell.SetActive (true);
			break;
		case 4:
			go_sulyzo_S_mell.SetActive (true);
			go_sulyzo_L_mell.SetActive (true);
			go_sulyzo_XL_mell.SetActive (true);
			break;
		case 5:
			go_sulyzo_S_mell.SetActive (true);
			go_sulyzo_L_mell.SetActive (true);
			go_sulyzo_XL_mell.SetActive (true);
			break;
		}
	}

	/// <summary>
	/// Same level pattern, for the thigh weight set.
	/// </summary>
	public void showSulyzoComb(int levelNum){
		hideAllSulyzo ();
		go_sulyzo_comb.SetActive (true);
		switch (levelNum) {
		case 1:
			go_sulyzo_S_comb.SetActive (true);
			break;
		case 2:
			go_sulyzo_L_comb.SetActive (true);
			break;
		case 3:
			go_sulyzo_XL_comb.SetActive (true);
			break;
		case 4:
			go_sulyzo_S_comb.SetActive (true);
			go_sulyzo_L_comb.SetActive (true);
			go_sulyzo_XL_comb.SetActive (true);
			break;
		case 5:
			go_sulyzo_S_comb.SetActive (true);
			go_sulyzo_L_comb.SetActive (true);
			go_sulyzo_XL_comb.SetActive (true);
			break;
		}
	}

	/// <summary>
	/// Enables only the two extra chest and thigh objects and leaves the per-level weights as they
	/// are.
	/// </summary>
	public void showAllSulyzo(){
		go_chest_sulyzo_elrejt.SetActive (true);
		go_comb_sulyzo_elrejt.SetActive (true);
	}

}
