/*
 * Shows up to four lines of dialogue one at a time in TalkText, advancing every period seconds,
 * then hides the popup. The state is static, so talking can be started from anywhere and all
 * instances share the same lines.
 */
using UnityEngine;
using UnityEngine.Scripting;
using UnityEngine.UI;

public class talk : MonoBehaviour
{
	public Text TalkText;
	public GameObject btn_pult;
	public GameObject go_pult;

    Animator anim_popup;
	Animator anim_panel;

	static string[] talkstrings = new string[]{"", "", "", ""};
	public static bool istalking=false;
	static int talkint=0;
	static int linescount=0;

	public float period = 10f;
	private float nextActionTime;

	void Start()
	{
		anim_popup = GetComponent<Animator>();
	}

	void Update()
	{
		if (istalking) 
		{
			if (Time.time > nextActionTime ) 
			{
				if (linescount <= talkint) 
				{
					talkint--;

					Debug.Log ("kilep");
					istalking = false;
					Hide_talk ();
				}

				nextActionTime = Time.time + period;
				TalkText.text = talkstrings [talkint];
				Debug.Log (talkint);
				Debug.Log (linescount);
				talkint++;
			} 

		} 
	}

	public static void talking(int lines,string t1,string t2,string t3,string t4)
	{
		istalking = true;

		talkint = 0;
		linescount = lines;
		talkstrings[0]= t1;
		talkstrings[1]= t2;
		talkstrings[2]= t3;
		talkstrings[3]= t4;
	}

	public void Show_talk()
	{
		go_pult.SetActive (true);
		btn_pult.SetActive (false);
		talking (2, "elso sor...", "...masodik sor", ".klklkl..", "es ajlkljl negyedik!");

	}

	public void Hide_talk()
	{
		anim_popup.SetBool ("hide", true);
        player.isCollide=false;
        player.isEnterOnObject=false;
	}
}
