/*
 * Runs a timing exercise: once the shared counter ends, CsikMegy swings value between 0 and 1 each
 * frame and mirrors it on a slider. Pressing or releasing the button calls Up. If the slider is at
 * 0.8 or above, Up counts a rep through Bars and starts the anim_comb clip; otherwise it plays a
 * wrong sound. Either way it restarts the bar and makes it faster. Show sets the level's time and
 * rep targets, and ShowRewards writes the level's thigh, hip, health and money gains.
 */
using UnityEngine;
using UnityEngine.UI;

public class comb : MonoBehaviour
{
	float normalizedTime;

	int edzesNum = 8;
	public edzes EdzesObject;
	

	public bars Bars;

	public Slider slider;

	public GameObject btn_push;

	public Animator anim_push;

	int levelNum;
	bool started = false;
	bool enabledBars = false;

	bool down = false;

	bool ismetles = false;

	float value;
	float addNumber = 0.01f; //animáció gyorsítása, mennyit léptessen minden update-nél a nyomás közben
	float plusValue = 0.01f; //Plusz/mínusz inkrementálása

	int reps;
	int time;
	/// <summary>
	/// Set by a successful Up. Update then steps normalizedTime by 0.01 per frame, so one play of
	/// the clip takes 100 frames, whether or not started is set.
	/// </summary>
	bool playAnim;

	bool fel;


	void Start()
	{

	}

	void OnEnable()
	{
	}
	void repDatas()
	{
		switch (levelNum)
		{
			case 1:
				reps = 8;
				break;
			case 2:
				reps = 8;
				break;
			case 3:
				reps = 10;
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
				time = 20;
				break;
			case 2:
				time = 15;
				break;
			case 3:
				time = 18;
				break;
			case 4:
				time = 15;
				break;
			case 5:
				time = 17;
				break;
		}
	}
	public void Datas(int levelValue)
	{
		switch (levelValue)
		{
			case 1:
				EdzesObject.left_thigh = 3;
				EdzesObject.right_thigh = 3;
				EdzesObject.hip = 2;
				EdzesObject.healtplus = -20;
				EdzesObject.moneyplus = EdzesObject.moneyPlusLVL1;
				break;
			case 2:
				EdzesObject.left_thigh = 4;
				EdzesObject.right_thigh = 4;
				EdzesObject.hip = 3;
				EdzesObject.healtplus = -20;
				EdzesObject.moneyplus = EdzesObject.moneyPlusLVL2;
				break;
			case 3:
				EdzesObject.left_thigh = 5;
				EdzesObject.right_thigh = 5;
				EdzesObject.hip = 4;
				EdzesObject.healtplus = -20;
				EdzesObject.moneyplus = EdzesObject.moneyPlusLVL3;
				break;
			case 4:
				EdzesObject.left_thigh = 6;
				EdzesObject.right_thigh = 6;
				EdzesObject.hip = 5;
				EdzesObject.healtplus = -20;
				EdzesObject.moneyplus = EdzesObject.moneyPlusLVL4;
				break;
			case 5:
				EdzesObject.left_thigh = 7;
				EdzesObject.right_thigh = 7;
				EdzesObject.hip = 5;
				EdzesObject.healtplus = -20;
				EdzesObject.moneyplus = EdzesObject.moneyPlusLVL5;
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
		// Same camera drift as the pushing exercise, but driven by the bar's value.
		float z = (value + (EdzesObject.reps / 10)) / 50f;

		EdzesObject.FlyCamera.gameObject.transform.position = new Vector3(EdzesObject.FlyCamera.gameObject.transform.position.x, EdzesObject.FlyCamera.gameObject.transform.position.y, EdzesObject.FlyCamera.gameObject.transform.position.z - z);

		EdzesObject.FlyCamera.gameObject.transform.eulerAngles = new Vector3(EdzesObject.FlyCamera.gameObject.transform.eulerAngles.x, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.y + value, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.z + value);

		if (!started)
		{
			if (EdzesObject.Counter.counterEnd)
			{
				EdzesObject.Counter.counterEnd = false;

				EdzesObject.go_COUNTER.SetActive(false);
				// Resumes the hint animation that Push froze.
				anim_push.speed = 1.0f;

				EdzesObject.go_fekvotamasz_push.SetActive(true);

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
				// The bar only moves once the counter has ended and time remains.
				CsikMegy();
			}
		}


		if (playAnim)
		{
			normalizedTime += addNumber;

			EdzesObject.Anim_NO_HUMAN.Play("anim_comb", 0, normalizedTime);

			if (normalizedTime >= 1)
			{
				playAnim = false;
				normalizedTime = 0;
			}

		}

	}

	void CsikMegy()
	{
		// Each end of the swing gives a small shake and sound; at 0.01 per frame a full sweep
		// takes 100 frames.
		if (fel)
		{
			value += plusValue;

			if (value >= 1)
			{
				EdzesObject.Camera_Shaking(0.02f, 0.05f);
				EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom2Halk();
				fel = false;
			}
		}
		else
		{
			value -= plusValue;

			if (value <= 0)
			{
				EdzesObject.Camera_Shaking(0.02f, 0.05f);
				EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom2Halk();
				fel = true;
			}

		}

		slider.value = value;
	}

	public void Down()
	{
		// Pressing is handled the same as releasing, so both the press and the release of the
		// button are judged as an attempt.
		Up();
	}

	public void Up()
	{
		down = false;

		// With fel false and value 0, the next CsikMegy drops value below 0 and flips fel to true,
		// so the bar climbs again from the bottom.
		fel = false;

		if (slider.value >= 0.8f)
		{
			Bars.Rep();
			playAnim = true;
		}
		else
		{
			EdzesObject.PlayerObject.GameLogic.SFX.EdzesWrong();

		}

		value = 0;

		// Every attempt speeds the bar: after 10 attempts plusValue is 0.025, so a sweep takes 40
		// frames instead of 100.
		plusValue += 0.0015f;


		slider.value = value;
	}

	public void Push()
	{
		if (started)
		{
			normalizedTime += addNumber;

			// Freezes the hint animation; Update sets its speed back to 1 only at start.
			anim_push.speed = 0;

			EdzesObject.go_fekvotamasz_push.SetActive(false);

			if (!EdzesObject.pushed) EdzesObject.pushed = true;
		}
	}

	//Edzés gomb függvénye
	public void Show(int levelValue)
	{
		EdzesObject.Anim_NO_HUMAN.speed = 1;
		normalizedTime = 0;
		// plusValue returns to its starting step so speed gained in a previous session does not
		// carry over.
		plusValue = 0.01f;
		levelNum = levelValue;
		started = false;
		enabledBars = false;
		slider.value = 0;
		down = false;
		ismetles = false;
		value = 0;

		anim_push.speed = 1.0f;

		btn_push.SetActive(true);


		EdzesObject.FlyCamera.setMountToComb();

		Debug.Log("HUZO.Show");

		EdzesObject.go_comb_sulyzo_elrejt.SetActive(false);

		repDatas();
		timeDatas();
		EdzesObject.ShowEdzes(edzesNum, time, reps);

		EdzesObject.showSulyzoComb(levelNum);

		gameObject.SetActive(true);
	}

	public void ShowRewards()
	{
		Debug.Log("FEKVO_END");

		btn_push.SetActive(false);

		EdzesObject.Rewards.EdzesNum = edzesNum;

		setDatas();

		EdzesObject.Rewards.gameObject.SetActive(true);

		gameObject.SetActive(false);
	}
}
