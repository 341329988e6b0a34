/*
 * Runs a timed boxing round. Show resets the score, moves the player onto box_mount and starts a
 * 10-second timer, and Update waits for the countdown to end before enabling the push button. Each
 * push raises value, which decays over time and drives the punch animation and the points text.
 * When value reaches 900 or the timer runs out, endBox stops scoring and schedules the times-up
 * animation, the large score and finally ShowRewards, which restores the player and picks the
 * success or failure dialog at 500 points.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class box : MonoBehaviour {

	public Animator anim;
	private float normalizedTime;
	/// <summary>
	/// value is the running score; it also drives the slider and the animation position.
	/// </summary>
	private float value;
	private int edzesNum = 11;

	public edzes EdzesObject;
	public bars Bars;
	public GameObject go_box_gombok;
	public Slider slider;
	public Button btn1;
	private float addNumber = 0.08f;
	private bool elsoclick = true;
	public Animator anim_push1;
	public Transform box_mount;
	public DialogController dialog_completed;
	public DialogController dialog_failed;
	public GameObject coin_running;
	public Text txt_points;
	public Text txt_points_nagy;
	public Text txt_reps;
	private int levelNum;
	private bool started;
	private bool enabledBars;
	private bool boxolok;
	/// <summary>
	/// LevelNum is the per-push bonus, the player level times 1.5; it is separate from the int
	/// levelNum passed to Show.
	/// </summary>
	private float LevelNum;
	private Vector3 originalPos;

	void Start () {
	}

	/// <summary>
	/// Every enable starts a fresh round at level 1.
	/// </summary>
	void OnEnable () {
		Show (1);
	}

	public void Datas (int levelValue) {
		
		// Levels 1 to 5 each zero the same five fields; any other level leaves them as they were.
		switch (levelValue) {

		case 1:
			EdzesObject.back = 0.0f;
			EdzesObject.left_biceps = 0.0f;
			EdzesObject.right_biceps = 0.0f;
			EdzesObject.healtplus = 0;
			EdzesObject.moneyplus = 0;
			break;

		case 2:
			EdzesObject.back = 0.0f;
			EdzesObject.left_biceps = 0.0f;
			EdzesObject.right_biceps = 0.0f;
			EdzesObject.healtplus = 0;
			EdzesObject.moneyplus = 0;
			break;

		case 3:
			EdzesObject.back = 0.0f;
			EdzesObject.left_biceps = 0.0f;
			EdzesObject.right_biceps = 0.0f;
			EdzesObject.healtplus = 0;
			EdzesObject.moneyplus = 0;

			break;

		case 4:
			EdzesObject.back = 0.0f;
			EdzesObject.left_biceps = 0.0f;
			EdzesObject.right_biceps = 0.0f;
			EdzesObject.healtplus = 0;
			EdzesObject.moneyplus = 0;
			break;

		case 5:
			EdzesObject.back = 0.0f;
			EdzesObject.left_biceps = 0.0f;
			EdzesObject.right_biceps = 0.0f;
			EdzesObject.healtplus = 0;
			EdzesObject.moneyplus = 0;
			break;
		}


	}

	/// <summary>
	/// levelNum must already be set by Show before this runs.
	/// </summary>
	private void setDatas () {
		Datas (levelNum);
		EdzesObject.setEdzesDatas ();
	}

	void Update () {
		if (!started) {
			// Until the counter reports its end the round is not started, the push button stays
			// non-interactable and the score does not decay.
			if (EdzesObject.Counter.counterEnd) {
				EdzesObject.Counter.counterEnd = false;
				EdzesObject.go_COUNTER.SetActive (false);
				EdzesObject.go_fekvotamasz_push.SetActive (true);
				btn1.interactable = true;
				started = true;
				enabledBars = true;
			}
		} else {
			
			if (boxolok) {
				

			// 900 is the cap; reaching it ends the round early and spawns a particle under the
			// shaking camera. endBox clears boxolok, so this fires once per round.
			if (value >= 900) {
				txt_points.text = "POINTS " + 900;
				EdzesObject.foo = Instantiate (Resources.Load ("particles/particle_NICE"), EdzesObject.Camera_Shake.gameObject.transform) as GameObject;
				endBox ();
			}

					// Maps the score to animation time, so 900 points shows the clip at 0.45 of
					// its length.
					anim.Play ("ut", 0, value / 2000);
					txt_points.text = "POINTS " + ((int)value).ToString ();


				if (elsoclick) {
					// Decays the score by 10% per second: at 500 points and 0.02 s per frame, one
					// point is lost.
					value -= value * (Time.deltaTime * 0.1f);
					slider.value = value;
				}

					// Timer() is checked every frame while scoring; at or below zero the round
					// ends.
					if (EdzesObject.Timer() <= 0.0f) {
						endBox ();
					}
			}
		}
	}
		
	public void push () {
		if (boxolok)
			value += 8 + LevelNum;
		if (elsoclick) {
			anim_push1.gameObject.SetActive (false);

		}
	}

	public void up () {

	}

	public void Show (int levelValue) {
		LevelNum = EdzesObject.PlayerObject.Player.level * 1.5f;
		boxolok = true;
		slider.value = 0;;
		txt_reps.gameObject.SetActive (false);
		txt_points.gameObject.SetActive (true);
		txt_points.text = "POINTS " + 0;
		normalizedTime = 0.0f;
		anim.Play("ut", 0, normalizedTime);
		levelNum = levelValue;
		started = false;
		enabledBars = false;
		EdzesObject.FlyCamera.setMountToBoxUt ();
		Debug.Log ("Box.Show");
		// Every box round uses training number 11, 10 seconds and one rep.
		ShowEdzes_Box (edzesNum, 10.0f, 1);
		gameObject.SetActive (true);
	}

	private void ShowEdzes_Box (int edzesNumValue, float timeLeftValue, int maxRepValue) {
		value = 0;
		Debug.Log ("edzesObject.showedzes");
		EdzesObject.EdzesNum = edzesNumValue;
		EdzesObject.completed = false;
		EdzesObject.reps = 0;
		EdzesObject.maxRep = maxRepValue;
		// Stores the player position before snapping to the mount so that ShowRewards can put it
		// back.
		originalPos = EdzesObject.PLAYER.transform.position;
		go_box_gombok.SetActive (true);
		btn1.interactable = false;
		anim_push1.gameObject.SetActive (true);
		EdzesObject.Anim_PLAYER.SetBool ("box", true);
		EdzesObject.Anim_PLAYER.SetFloat ("speed", 0);
		EdzesObject.PLAYER.transform.position = box_mount.position;
		EdzesObject.PLAYER.transform.rotation = box_mount.rotation;
		coin_running.SetActive (false);
		EdzesObject.particles = new GameObject[2] {
			EdzesObject.go_particle_GOOD, EdzesObject.go_particle_NICE
		};
		EdzesObject.Camera_Shake.enabled = true;
		EdzesObject.timeLeft = timeLeftValue;
		EdzesObject.txt_timer.color = Color.white;
		EdzesObject.Bars.In ();
		EdzesObject.txt_timer.transform.parent.gameObject.SetActive (true);
		EdzesObject.txt_timer.gameObject.SetActive (true);
		// Shows the starting time rounded, for example "10 SEC".
		EdzesObject.txt_timer.text = Mathf.Round (timeLeftValue).ToString () + " SEC";
		EdzesObject.anim_reps.speed = 0;
		EdzesObject.anim_reps.Play ("anim_reps", 0, 0.0f);
	}
		
	public void ShowRewards () {
		Debug.Log ("FEKVO_END");
		txt_reps.gameObject.SetActive (true);
		txt_points.gameObject.SetActive (false);
		EdzesObject.PLAYER.transform.position = originalPos;
		EdzesObject.PLAYER.transform.rotation = box_mount.rotation;
		EdzesObject.Anim_PLAYER.SetBool ("box", false);
		coin_running.SetActive (true);
		go_box_gombok.SetActive (false);
			// 500 points is the pass mark for the completed dialog.
			if (value >= 500f) {
				dialog_completed.Play ();
				EdzesObject.Anim_PLAYER.SetFloat ("speed", 1);
			}
			else {
				dialog_failed.Play ();
			}

		// Disabling the object means the next round starts through OnEnable.
		gameObject.SetActive (false);
	}

	/// <summary>
	/// The three coroutines run on their own delays: the times-up animation at 0.5 s, the big score
	/// at 1.5 s and the rewards at 4 s. The object must stay active until then, because
	/// deactivating it stops its coroutines.
	/// </summary>
	private void endBox () {
		boxolok = false;
		StartCoroutine(Ut (0.5f));
		StartCoroutine(WaitForIt (4f));
		StartCoroutine(showPointsNagy (1.5f));
	
	}

	IEnumerator Ut (float waitTime){
		yield return new WaitForSeconds (waitTime);
		EdzesObject.Anim_PLAYER.SetFloat ("speed", 1);
		// The takaro clip is reset and frozen at its first frame before the times-up clip plays at
		// normal speed.
		EdzesObject.anim_takaro.Play ("anim_takaro", 0, 0);
		EdzesObject.anim_takaro.speed = 0;
		EdzesObject.anim_takaro.Play ("anim_times_up", 0, 0);
		EdzesObject.anim_takaro.speed = 1;
	}

	IEnumerator WaitForIt (float waitTime){
		yield return new WaitForSeconds (waitTime);
		ShowRewards ();
	}

	IEnumerator showPointsNagy (float waitTime){
		yield return new WaitForSeconds (waitTime);
		Debug.Log ("POINTS NAGY");
		txt_points_nagy.text = ((int)value).ToString ();
		txt_points_nagy.gameObject.SetActive (true);
	}
}
