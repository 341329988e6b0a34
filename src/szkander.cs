/*
 * Runs a timed arm-wrestling round driven by a single push button. Show places both wrestlers at
 * their mounts, freezes their animators and sets the strength value to 450; Update waits for the
 * counter to finish before enabling the button. Each push raises the value, Update lets it decay
 * every frame and scrubs both animations from it. The round ends at 900 or above, at 50 or below,
 * or when the timer runs out. endBox restores the animators after 0.5 s and calls ShowRewards
 * after 1 s, which picks the dialog from the final value.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class szkander : MonoBehaviour
{
	public Animator anim;
	public Animator anim_szkanderes;
	float normalizedTime;

	public edzes EdzesObject;
	public bars Bars;

	public GameObject go_szkander_gombok;
	public Slider slider;
	public Button btn1;
	public Animator anim_push1;
	public Transform szkander_mount;

	public GameObject go_szkanderes;
	public Transform szkanderes_mount;

	public DialogController dialog_completed;
	public DialogController dialog_failed;

	public GameObject coin_running;

	public Text txt_reps;

	float value;

	int levelNum;
	bool started;
	bool enabledBars;

	float t;
	float atmenet;
	bool nyom;
	float LevelNum;

	Vector3 originalPos;
	Vector3 originalPos_szkanderes;

	int edzesNum = 11;

	float addNumber = 0.08f;
	bool elsoclick =true;

	void Start()
	{
	}

	void OnEnable()
	{
		Show (1);
	}

	/// <summary>
	/// Every case writes zero to all five fields; a levelValue outside 1 to 5 leaves them
	/// unchanged.
	/// </summary>
	public void Datas(int levelValue)
	{
		switch (levelValue) {
		case 1:
			EdzesObject.back = 0;
			EdzesObject.left_biceps = 0;
			EdzesObject.right_biceps = 0;

			EdzesObject.healtplus = 0;
			EdzesObject.moneyplus = 0;
			break;
		case 2:
			EdzesObject.back = 0;
			EdzesObject.left_biceps = 0;
			EdzesObject.right_biceps = 0;

			EdzesObject.healtplus = 0;
			EdzesObject.moneyplus = 0;
			break;
		case 3:
			EdzesObject.back = 0;
			EdzesObject.left_biceps = 0;
			EdzesObject.right_biceps = 0;

			EdzesObject.healtplus = 0;
			EdzesObject.moneyplus = 0;
			break;
		case 4:
			EdzesObject.back =0f;
			EdzesObject.left_biceps = 0;
			EdzesObject.right_biceps = 0;

			EdzesObject.healtplus = 0;
			EdzesObject.moneyplus = 0;
			break;
		case 5:
			EdzesObject.back =0f;
			EdzesObject.left_biceps = 0;
			EdzesObject.right_biceps = 0;

			EdzesObject.healtplus = 0;
			EdzesObject.moneyplus = 0;
			break;
		}
	}

	void setDatas()
	{
		Datas(levelNum);
		EdzesObject.setEdzesDatas();
	}

	void Update()
	{
		// The camera drifts with the value every frame, before and during the round: at 450, h is
		// 0.009 added to x and z, and the y and z angles drop by 0.45 per frame.
		float h = value / 1000/50;
		EdzesObject.FlyCamera.gameObject.transform.position = new Vector3 (EdzesObject.FlyCamera.gameObject.transform.position.x+h, EdzesObject.FlyCamera.gameObject.transform.position.y, EdzesObject.FlyCamera.gameObject.transform.position.z+h);
		EdzesObject.FlyCamera.gameObject.transform.eulerAngles = new Vector3 (EdzesObject.FlyCamera.gameObject.transform.eulerAngles.x, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.y-value / 1000, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.z-value / 1000);

		// The button becomes interactable only once the counter reports counterEnd, which is
		// cleared here so this branch runs once.
		if (started == false) {
			if (EdzesObject.Counter.counterEnd == true) {
				EdzesObject.Counter.counterEnd = false;
				EdzesObject.go_COUNTER.SetActive (false);
				EdzesObject.go_fekvotamasz_push.SetActive (true);
				btn1.interactable = true;
				started = true;
				enabledBars = true;
			}
		} else {
			// endBox clears boxolok, so once a round ends this block is skipped in later frames
			// and the scrubbing stops.
			if (boxolok == true) {
				if (value >= 900) {
					EdzesObject.foo = (GameObject)Instantiate (Resources.Load ("particles/particle_NICE"), EdzesObject.Camera_Shake.gameObject.transform);
					endBox ();
				}
				if (value <= 50)
					endBox ();

				if (nyom) {
					Debug.Log ("NYOM");
					// During a push the shown position eases from value - LevelNum * LevelNum
					// to value, reaching it after about 0.08 s because t grows by deltaTime /
					// 0.08. The value does not decay meanwhile.
					atmenet = Mathf.Lerp (value - LevelNum*LevelNum, value, t);

					if (t <= 1f) {
						t += Time.deltaTime   / 0.08f;
					} else {
						nyom = false;
					}
				} else {
					// Decay is proportional: at value 450 and deltaTime 0.02 the value drops by
					// 460 * 0.02 = 9.2, to 440.8.
					value -= (value + 10) * Time.deltaTime;
					atmenet = value;
				}

				// Normalized time maps 450 to -0.025 and 900 to 0.2, so the pose follows the
				// value.
				anim.Play ("szkander", 0, atmenet / 2000 - 0.25f);
				anim_szkanderes.Play ("szkander", 0, atmenet / 2000 - 0.25f);

				slider.value = atmenet;

				if (EdzesObject.Timer () <= 0) {
					endBox ();
				}
			}

		}
	}

	public void push()
	{
		t = 0;
		nyom = true;
		// With LevelNum set to 10 in Show, each press adds 100, so five quick presses from 450
		// reach the 900 threshold.
		if (boxolok)
			value += LevelNum*LevelNum;

		if(elsoclick)
		{
			anim_push1.gameObject.SetActive (false);
		}
	}

	public void up()
	{
	}

	bool boxolok;

	public void Show(int levelValue)
	{
		LevelNum = EdzesObject.PlayerObject.Player.level;
		LevelNum = 10f;

		boxolok = true;
		value = 450;
		slider.value = value;

		txt_reps.gameObject.SetActive (false);

		normalizedTime = 0f;
		anim.Play ("szkander", 0, normalizedTime);
		anim_szkanderes.Play ("szkander", 0, 100 - normalizedTime);
		// Speed 0 stops the animators from advancing on their own; Update positions them with Play
		// each frame instead.
		anim.speed = 0f;
		anim_szkanderes.speed = 0f;
		levelNum = levelValue;
		started = false;
		enabledBars=false;

		EdzesObject.FlyCamera.setMountToSzkanderNyomja ();

		Debug.Log("Box.Show");
		ShowEdzes_Box(edzesNum,100f,1);
		gameObject.SetActive(true);

	}

	void ShowEdzes_Box(int edzesNumValue,float timeLeftValue,int maxRepValue)
	{
		Debug.Log("edzesObject.showedzes");
		EdzesObject.EdzesNum=edzesNumValue;
		EdzesObject.completed = false;
		EdzesObject.reps=0;
		EdzesObject.maxRep=maxRepValue;

		// Remembered so ShowRewards can put the player and the opponent back after the round.
		originalPos = EdzesObject.PLAYER.transform.position;
		originalPos_szkanderes = go_szkanderes.transform.localPosition;

		go_szkander_gombok.SetActive (true);
		btn1.interactable = false;
		anim_push1.gameObject.SetActive (true);

		EdzesObject.Anim_PLAYER.SetBool("szkander", true);
		anim_szkanderes.SetBool("szkander", true);

		EdzesObject.Anim_PLAYER.SetFloat("speed",0f);

		EdzesObject.PLAYER.transform.position = szkander_mount.position;
		EdzesObject.PLAYER.transform.rotation = szkander_mount.rotation;

		go_szkanderes.transform.localPosition = szkanderes_mount.position;
		go_szkanderes.transform.rotation = szkanderes_mount.rotation;
		coin_running.SetActive (false);

		EdzesObject.particles = new GameObject[] {EdzesObject.go_particle_GOOD, EdzesObject.go_particle_NICE};
		EdzesObject.Camera_Shake.enabled = true;
		EdzesObject.timeLeft = timeLeftValue;
		EdzesObject.txt_timer.color = Color.white;
		EdzesObject.Bars.In ();
		EdzesObject.txt_timer.transform.parent.gameObject.SetActive(true);
		EdzesObject.txt_timer.gameObject.SetActive(true);


		EdzesObject.txt_timer.text = Mathf.Round(timeLeftValue).ToString() + " SEC";
		EdzesObject.anim_reps.speed = 0f;
		EdzesObject.anim_reps.Play ("anim_reps", 0, 0f);
	}

	public void ShowRewards()
	{
		Debug.Log("FEKVO_END");

		txt_reps.gameObject.SetActive (true);

		EdzesObject.PLAYER.transform.position = originalPos;
		EdzesObject.PLAYER.transform.rotation = szkander_mount.rotation;

		EdzesObject.Anim_PLAYER.SetBool("szkander", false);
		anim_szkanderes.SetBool("szkander", false);

		go_szkanderes.transform.localPosition = originalPos_szkanderes;
		coin_running.SetActive (true);
		go_szkander_gombok.SetActive (false);

		// Only a round that ended at 900 or above counts as won. Ending by the timer or at 50 or
		// below plays the failed dialog.
		if (value >= 900) 
		{
			dialog_completed.Play ();
			EdzesObject.Anim_PLAYER.SetFloat("speed",1f);
		}
		else 
		{ 
			dialog_failed.Play ();
		}


		gameObject.SetActive(false);
	}

	/// <summary>
	/// Two delays run side by side: the animator reset at 0.5 s, and the result at 1 s, which also
	/// deactivates this object.
	/// </summary>
	void endBox()
	{
		boxolok = false;
		StartCoroutine (Ut (0.5f));
		StartCoroutine(WaitForIt(1f));
	}

	IEnumerator Ut(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		EdzesObject.Anim_PLAYER.SetBool("szkander", false);
		anim_szkanderes.SetBool("szkander", false);

		EdzesObject.Anim_PLAYER.speed=1f;
		anim_szkanderes.speed = 1f;
		EdzesObject.Anim_PLAYER.SetFloat("speed", 1f);
		EdzesObject.anim_takaro.Play ("anim_takaro", 0, 0f);
		EdzesObject.anim_takaro.speed = 0f;

		EdzesObject.anim_takaro.Play ("anim_times_up", 0, 0f);
		EdzesObject.anim_takaro.speed = 1f;
	}

	IEnumerator WaitForIt(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		ShowRewards();
	}
}
