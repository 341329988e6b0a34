/*
 * Runs a tap exercise driven by a percent value: each frame bar() lets percent sink and scrubs the
 * animator to it, while push() raises it. Reaching 0.9 counts a round, and pushing is blocked
 * until percent falls back to 0.5. rep rounds make a set, and finishing set sets ends the exercise
 * through hideChest, as does the 30-second timer. Meanwhile the push button jumps to a random
 * screen position at random intervals.
 */
using UnityEngine;
using UnityEngine.UI;

public class chest_2 : MonoBehaviour {

	private float kor;
	public edzes edzesObject;
	public flycamera FlyCamera;
	public player go_player;
	public collisionDetection CollisionDetection;
	public GameObject btn_push;
	public GameObject explosion;
	public ParticleSystem explosionP;
	public Animator anim;
	private int Level =1 ;
	public int absPlus = 3;
	private int moneyplus = 10;
	private int set = 3;
	private int rep = 2;
	private int set_change = 1;
	/// <summary>
	/// Stays below about 0.98, because push adds 0.08 only while percent is under 0.9.
	/// </summary>
	private float percent=  0.5f;
	private float percentplus = 0.08f;
	private float percentminus = 0.004f;
	private bool nyomhat = true;
	private Color origcolor;
	public Text txt_timer ;
	private float timeLeft = 30.0f;
	private float randomtimeLeft;
	private float x;
	private float y;
	private float z;
	Vector3 pos;


	void Start () {
		Debug.Log ("START_BICEPS");

		randomtimeLeft = Random.Range (0.5f, 1.5f);

	}
	
	// Update is called once per frame
	void Update () {
		Timer ();
		randomButton ();

		bar ();

		if(percent<=0.5 && !nyomhat)
		nyomhat = true;

		// kor is a float, so the division keeps fractions: percent 0.5, kor 0 and set_change 1
		// give (0.5+0.167)/20 ≈ 0.033 units of backward drift per frame.
		float z = (percent + ((kor+set_change) / 6)) / 20;

		FlyCamera.gameObject.transform.position = new Vector3 (FlyCamera.gameObject.transform.position.x,FlyCamera.gameObject.transform.position.y, FlyCamera.gameObject.transform.position.z - z);
	
		FlyCamera.gameObject.transform.eulerAngles = new Vector3 (FlyCamera.gameObject.transform.eulerAngles.x, FlyCamera.gameObject.transform.eulerAngles.y + (percent), FlyCamera.gameObject.transform.eulerAngles.z +percent);
	
	}
	public void push(){
		if (nyomhat) {
			if (percent < 0.9f) {
				percent += percentplus;
			} else {
				if(percent<=0.00001f)
				return;
				// Blocks further pushes until percent decays to 0.5 or below, which Update checks.
				nyomhat = false;
				kor++;
				if (kor ==rep) {
					kor = 0;
					if (set_change == set) {
						hideChest (set_change);
					} else {
					Debug.Log ("setchange");
					set_change++;
					}
				
				
				}
			}



		}
	}



	void bar(){
		if (percent > 0) {

			// Decay is proportional to percent plus 0.2: at 0.5 it loses 0.0028 per frame, at 0.9
			// about 0.0044.
			percent -= percentminus * (percent+0.2f);

		}

		anim.ForceStateNormalizedTime (percent);
	}

	public void showChest(){
		kor = 0;
		percent = 0.5f;
		timeLeft = 30.0f;
		edzesObject.joyMove.SetActive (false);
		edzesObject.joyRot.SetActive (false);
		edzesObject.edzesGomb.SetActive (false);
		edzesObject.go_chest.SetActive (true);
	}
	public void showInstructions(){
		go_player.showHide_noHuman (true);
		FlyCamera.setMountToNoHuman ();
		showChest ();
	}
	public void hideChest(float sets){
		

		Debug.Log ("???00");
		go_player.showHide_noHuman (false);

		go_player.transform.parent.gameObject.transform.position = new Vector3 (75,go_player.transform.parent.gameObject.transform.position.y,30);
		FlyCamera.noHuman = false;
		FlyCamera.setMountToPalyer (); ;

		edzesObject.go_chest.SetActive (false);
		// The set number reached becomes the star count; both counters are then reset for the next
		// session.
		edzesObject.Rewards.stars = set_change;
		CollisionDetection.ShowCoins ();
		set_change = 1;
		kor = 0;
	}
	void Timer()
	{
		timeLeft -= Time.deltaTime;
		txt_timer.text = "Time Left: " + Mathf.Round (timeLeft);
		if (timeLeft < 0) {
			hideChest (set_change);
		}
	}
	void randomButton()
	{
		randomtimeLeft -= Time.deltaTime;
		if (randomtimeLeft < 0) {
			x = Random.Range (0f, 670f);
			// The integer overload of Random.Range excludes its maximum, so y lies from -170 to
			// 169.
			y = Random.Range (-170, 170);
			z = 0;
			pos = new Vector3 (x, y, z);
			btn_push.transform.position = pos;
			explosion.SetActive (true);
			explosionP.Play ();
			randomtimeLeft = Random.Range (0.5f, 1.5f);

		}

	}
}
