/*
 * Runs a tapped exercise whose pose is set by each press rather than played. Show freezes
 * "anim_triceps" at 0.5, picks reps and time for the level, passes them with edzesNum 7 to
 * ShowEdzes and shows the level's weights through showSulyzoTriceps. After Counter.counterEnd the
 * hint animates. Each Push adds 0.08 and poses the clip at 0.5 minus that total. Update turns a
 * total of 1 into Bars.Rep() and a reset, or ends the round through endEdzes(false) when Timer()
 * is zero or below.
 */
using UnityEngine;
using UnityEngine.UI;

public class triceps : MonoBehaviour {

	public edzes EdzesObject;
    public bars Bars;
    public GameObject btn_push;
    public Animator anim_push;

    private int levelNum;
	private int edzesNum = 7;
    private int reps;
    private float normalizedTime;
	private float addNumber = 0.08f;
	private bool started;
	private bool enabledBars;
	private int time;

	void Start () {

	}

    void OnEnable()
    {       
    }

    /// <summary>
    /// Level 1 asks for 8 reps, levels 2 to 4 for 10 and level 5 for 12; other levels keep the
    /// previous value.
    /// </summary>
    void repDatas()
	{
		switch (levelNum)
		{
		case 1: this.reps = 8; break;
		case 2: this.reps = 10; break;
		case 3: this.reps = 10; break;
		case 4: this.reps = 10; break;
		case 5: this.reps = 12; break;
		}
	}

	void timeDatas()
	{
		switch (levelNum)
		{
		case 1: time = 22; break;
		case 2: time = 22; break;
		case 3: time = 20; break;
		case 4: time = 15; break;
		case 5: time = 20; break;
		}
	}

	public void Datas(int levelValue)
	{
		switch (levelValue)
		{
		// Each level sets both triceps fields to one value and both biceps fields to another, so
		// the two sides always match.
		case 1: EdzesObject.left_triceps = 3; EdzesObject.right_triceps = 3; EdzesObject.left_biceps = 1; EdzesObject.right_biceps = 1; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL1; break;
		case 2: EdzesObject.left_triceps = 4; EdzesObject.right_triceps = 4; EdzesObject.left_biceps = 1; EdzesObject.right_biceps = 1; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL2; break;
		case 3: EdzesObject.left_triceps = 4; EdzesObject.right_triceps = 4; EdzesObject.left_biceps = 2; EdzesObject.right_biceps = 2; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL3; break;
		case 4: EdzesObject.left_triceps = 5; EdzesObject.right_triceps = 5; EdzesObject.left_biceps = 2; EdzesObject.right_biceps = 2; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL4; break;
		case 5: EdzesObject.left_triceps = 6; EdzesObject.right_triceps = 6; EdzesObject.left_biceps = 2; EdzesObject.right_biceps = 2; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL5; break;
		}
	}

	void setDatas()
	{
		Datas(levelNum);
		EdzesObject.setEdzesDatas();
	}

	void Update()
	{
        // The camera drifts along x here, not z: normalizedTime 0.24 with reps/10 of 1 moves it
        // (0.24+1)/50 = 0.0248 towards negative x each frame.
        float animovanNormalizedTime = (normalizedTime + (EdzesObject.reps / 10)) / 50;

        EdzesObject.FlyCamera.gameObject.transform.position = new Vector3(EdzesObject.FlyCamera.gameObject.transform.position.x - animovanNormalizedTime, EdzesObject.FlyCamera.gameObject.transform.position.y, EdzesObject.FlyCamera.gameObject.transform.position.z);
        EdzesObject.FlyCamera.gameObject.transform.eulerAngles = new Vector3(EdzesObject.FlyCamera.gameObject.transform.eulerAngles.x, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.y + normalizedTime, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.z + normalizedTime);

        if (!started)
		{
			if (EdzesObject.Counter.counterEnd) 
			{
				EdzesObject.Counter.counterEnd = false;
				EdzesObject.go_COUNTER.SetActive(false);
                // Show held anim_push at speed 0, so the hint only animates once the counter has
                // finished.
                anim_push.speed = 1;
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
            else if (normalizedTime >= 1)
            {
                // The pose is not replayed here, so after a rep the clip stays at its last pushed
                // frame until the next Push plays 0.5 - 0.08 = 0.42.
                Bars.Rep();
                normalizedTime = 0;
            }
		}
	}


    public void Push()
    {
        if (started)
        {
            EdzesObject.Camera_Shaking(0.03f, 0.1f);
            EdzesObject.PlayerObject.GameLogic.SFX.EdzesPuff();
            normalizedTime += addNumber;
            // The third push gives normalizedTime 0.24 and poses the clip at 0.26; speed 0 then
            // holds that frame instead of letting it play on.
            EdzesObject.Anim_NO_HUMAN.Play("anim_triceps", 0, 0.5f - normalizedTime);
            EdzesObject.Anim_NO_HUMAN.speed = 0;
            EdzesObject.go_fekvotamasz_push.SetActive(false);

            if (!EdzesObject.pushed)
            {
                EdzesObject.pushed = true;
            }
        }
    }

    public void Show(int levelValue)
	{
		normalizedTime = 0;
        EdzesObject.Anim_NO_HUMAN.Play("anim_triceps", 0, 0.5f - normalizedTime);

        levelNum = levelValue;
		started = false;
		enabledBars = false;

        anim_push.speed = 0;
        btn_push.SetActive(true);

        EdzesObject.FlyCamera.setMountToTriceps();

		Debug.Log("HUZO.Show");
		repDatas();
		timeDatas();
		EdzesObject.ShowEdzes(edzesNum, time, this.reps);
		EdzesObject.showSulyzoTriceps(levelNum);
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
