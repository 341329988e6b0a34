/*
 * Drives a timed two-button exercise. Show picks rep and time targets from the level, passes them
 * to the shared edzes object and mounts its camera. Update then waits for that object's counter to
 * finish before it enables the buttons. Each time both buttons are held, Push raises a progress
 * value, and Update blends the chest animation toward it; reaching 1 counts a rep through Bars.
 * When the shared timer runs out, Update calls endEdzes, and ShowRewards later writes the level's
 * muscle, health and money gains before showing the rewards panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class chest : MonoBehaviour
{
	/// <summary>
	/// Progress within the current rep, raised by addNumber on each Push. At 1 or more, Update
	/// counts a rep and sets it back to 0, so with 0.08 a rep takes 13 pushes (12 give only 0.96).
	/// </summary>
	float normalizedTime;
	int edzesNum = 5; //Fekvő mellnyomás gyakorlat sorszáma
	public edzes EdzesObject;


	public bars Bars;

    public GameObject go_fekvo_gombok;

    public Button btn_fekvo_bal, btn_fekvo_jobb;

    public Animator anim_push;

    int levelNum;

    bool started = false;
    bool enabledBars = false;

    /// <summary>
    /// Held state of the two buttons. Push fires only on the press that makes both true, and each
    /// Up clears its own flag, so one button held alone never triggers again.
    /// </summary>
    bool down1, down2;
    int time, reps;
    float addNumber = 0.08f;

    /// <summary>
    /// Blend factor for the short animation step after a push; Push resets it to 0.
    /// </summary>
    float t;
    float atmenet;

    bool nyom = false;

    void Start()
    {

	}

	void OnEnable()
	{

	}

	void repDatas()
	{
		// Levels outside 1 to 5 leave reps at its previous value, which is 0 before any Show.
		switch (levelNum)
		{
			case 1:
				reps = 6;
				break;
			case 2:
				reps = 6;
				break;
			case 3:
				reps = 8;
				break;
			case 4:
				reps = 10;
				break;
			case 5:
				reps = 12;
				break;
		}
	}

	void timeDatas()
	{
		switch (levelNum)
		{
			case 1:
				time = 18;
				break;
			case 2:
				time = 14;
				break;
			case 3:
				time = 16;
				break;
			case 4:
				time = 18;
				break;
			case 5:
				time = 22;
				break;
		}
	}

	public void Datas(int levelValue)
	{
		// Only levels 1 to 5 write the gains; any other value leaves EdzesObject's fields
		// unchanged.
		switch (levelValue)
		{
			case 1:
				EdzesObject.chest = 3;
				EdzesObject.left_biceps = 1;
				EdzesObject.right_biceps = 1;
				EdzesObject.left_triceps = 1;
				EdzesObject.right_triceps = 1;
				EdzesObject.healtplus = -20;
				EdzesObject.moneyplus = EdzesObject.moneyPlusLVL1;
				break;
			case 2:
				EdzesObject.chest = 4;
				EdzesObject.left_biceps = 1;
				EdzesObject.right_biceps = 1;
				EdzesObject.left_triceps = 1;
				EdzesObject.right_triceps = 1;
				EdzesObject.healtplus = -20;
				EdzesObject.moneyplus = EdzesObject.moneyPlusLVL2;
				break;
			case 3:
				EdzesObject.chest = 4;
				EdzesObject.left_biceps = 2;
				EdzesObject.right_biceps = 2;
				EdzesObject.left_triceps = 2;
				EdzesObject.right_triceps = 2;
				EdzesObject.healtplus = -20;
				EdzesObject.moneyplus = EdzesObject.moneyPlusLVL3;
				break;
			case 4:
				EdzesObject.chest = 5;

				EdzesObject.left_biceps = 2;
				EdzesObject.right_biceps = 2;
				EdzesObject.left_triceps = 2;
				EdzesObject.right_triceps = 2;
				EdzesObject.healtplus = -20;
				EdzesObject.moneyplus = EdzesObject.moneyPlusLVL4;
				break;
			case 5:
				EdzesObject.chest = 6;

				EdzesObject.left_biceps = 2;
				EdzesObject.right_biceps = 2;
				EdzesObject.left_triceps = 2;
				EdzesObject.right_triceps = 2;
				EdzesObject.healtplus = -20;
				EdzesObject.moneyplus = EdzesObject.moneyPlusLVL5;
				break;

		}
	}

	void setDatas()
	{
		// The gains are written before setEdzesDatas is called.
		Datas(levelNum);

		EdzesObject.setEdzesDatas();
	}

	void Update()
	{
		// The camera drifts backward along z every frame by an amount that grows with progress,
		// and tilts by normalizedTime degrees on y and z. At 0.5 progress with a zero reps term,
		// it moves 0.01 units per frame.
		float z = (normalizedTime + (EdzesObject.reps / 10)) / 50f;

		EdzesObject.FlyCamera.gameObject.transform.position = new Vector3(EdzesObject.FlyCamera.gameObject.transform.position.x, EdzesObject.FlyCamera.gameObject.transform.position.y, EdzesObject.FlyCamera.gameObject.transform.position.z - z);

		EdzesObject.FlyCamera.gameObject.transform.eulerAngles = new Vector3(EdzesObject.FlyCamera.gameObject.transform.eulerAngles.x, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.y + normalizedTime, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.z + normalizedTime);

		if (!started)
		{
			// counterEnd is cleared as soon as it is seen, so this start branch runs once per
			// Show.
			if (EdzesObject.Counter.counterEnd)
			{
				EdzesObject.Counter.counterEnd = false;

				EdzesObject.go_COUNTER.SetActive(false);
				EdzesObject.go_fekvotamasz_push.SetActive(true);

				btn_fekvo_bal.interactable = true;
				btn_fekvo_jobb.interactable = true;

				started = true;
				enabledBars = true;
			}
		}
		else
		{
			if (EdzesObject.Timer() <= 0)
			{
				EdzesObject.endEdzes(false);
			}
			else
			{
				// A rep is counted before any blending, so the frame that reaches 1 skips the
				// animation step.
				if (normalizedTime >= 1)
				{
					Bars.Rep();
					normalizedTime = 0;

				}
				else if (nyom)
				{
					Debug.Log("NYOM");

					// Blends from one step behind up to the current progress: after the third push
					// (0.24) it plays from 0.16 to 0.24. t rises by deltaTime/0.2, so the blend
					// lasts about 0.2 seconds, and Lerp clamps t above 1.
					atmenet = Mathf.Lerp(normalizedTime - addNumber, normalizedTime, t);
					EdzesObject.Anim_NO_HUMAN.Play("anim_chest", 0, atmenet);

					if (t <= 1)
					{
						t += Time.deltaTime / 0.2f;
					}
					else
					{
						nyom = false;
					}
				}
			}
		}
	}


	public void Down1()
	{
		down1 = true;
		if (started)
		{
			if (down1 && down2)
			{
				Push();
			}
		}
	}

	public void Down2()
	{
		down2 = true;
		if (started)
		{
			if (down1 && down2)
			{
				Push();
			}
		}
	}

	public void Up1()
	{
		Debug.Log("UP1");

		down1 = false;
	}

	public void Up2()
	{
		Debug.Log("UP2");

		down2 = false;
	}

	public void Push()
	{
		Debug.Log("PRESSED");

		if (started)
		{
			EdzesObject.Camera_Shaking(0.05f, 0.2f);
			EdzesObject.PlayerObject.GameLogic.SFX.EdzesPuff();

			nyom = true;
			t = 0;

			normalizedTime += addNumber;

			EdzesObject.go_fekvotamasz_push.SetActive(false);

			// Hides the hint animation on the first push.
			if (anim_push.gameObject.active)anim_push.gameObject.SetActive(false);

			if (!EdzesObject.pushed) EdzesObject.pushed = true;
		}
	}

	//Edzés gomb függvénye
	public void Show(int levelValue)
	{
		// Resets progress and start flags so a new session waits for the counter again; the
		// buttons stay non-interactable until Update sees counterEnd.
		normalizedTime = 0;
		levelNum = levelValue;
		started = false;
		enabledBars = false;

		anim_push.gameObject.SetActive(true);

		go_fekvo_gombok.SetActive(true);

		btn_fekvo_bal.interactable = false;
		btn_fekvo_jobb.interactable = false;
		
		EdzesObject.FlyCamera.setMountToChest();

		Debug.Log("HUZO.Show");

		EdzesObject.go_chest_sulyzo_elrejt.SetActive(false);

		// reps and time must be filled before ShowEdzes receives them.
		repDatas();
		timeDatas();
		EdzesObject.ShowEdzes(edzesNum, time, reps);

		EdzesObject.showSulyzoMell(levelNum);

		gameObject.SetActive(true);
	}

	public void ShowRewards()
	{
		Debug.Log("FEKVO_END");

		go_fekvo_gombok.SetActive(false);

		EdzesObject.Rewards.EdzesNum = edzesNum;
		
		setDatas();

		EdzesObject.Rewards.gameObject.SetActive(true);

		gameObject.SetActive(false);
	}
}
