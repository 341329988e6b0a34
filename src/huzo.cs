/*
 * Runs a two-step rep with a slider and a button. Once Counter.counterEnd is seen, the slider
 * unlocks. When slider_change finds the slider at 1, it locks the slider, sets normalizedTime to 1
 * and unlocks btn_push. Push sets push, and Update then lowers normalizedTime by 0.096 per frame,
 * mirroring it on the slider and in "anim_huzo". When the value drops below 0, everything resets
 * and Bars.Rep() counts the rep. Show must run first to reset flags, widgets and hints;
 * ShowRewards writes the level values through Datas and setEdzesDatas.
 */
using UnityEngine;
using UnityEngine.UI;

public class huzo : MonoBehaviour {

	public edzes EdzesObject;
    public bars Bars;
    public Slider slider;
    public Button btn_push;
    
    private int levelNum;
	private int edzesNum = 2;
	private bool fent;
	private float normalizedTime;
	private float sliderValue;
	private float addNumber = 0.08f;
	private float minusNumber = 0.002f;
	private bool started;
	private bool enabledBars;
	private int time;
	private bool push;
    /// <summary>
    /// True until the slider first reaches the top in a round; that first time shows the anim_push
    /// hint.
    /// </summary>
    private bool elsoPush = true;
	public GameObject go_huzo_gombok;
    public Animator anim_slider;
    public Animator anim_push;

	void Start () {

    }

    void OnEnable()
    {       
    }

	void timeDatas()
	{
		switch (levelNum)
		{
		case 1: time = 15; break;
		case 2: time = 14; break;
		case 3: time = 13; break;
		case 4: time = 12; break;
		case 5: time = 10; break;
		}
	}

	public void Datas(int levelValue)
	{
		// Levels 3 to 5 also set both biceps fields; levels 1 and 2 leave them untouched, as does
		// any level outside 1 to 5 for every field.
		switch (levelValue)
		{
		case 1: EdzesObject.back = 1; EdzesObject.healtplus = -15; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL1; break;
		case 2: EdzesObject.back = 2; EdzesObject.healtplus = -12; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL2; break;
		case 3: EdzesObject.back = 4; EdzesObject.left_biceps = 1; EdzesObject.right_biceps = 1; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL3; break;
		case 4: EdzesObject.back = 5; EdzesObject.left_biceps = 1; EdzesObject.right_biceps = 1; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL4; break;
		case 5: EdzesObject.back = 6; EdzesObject.left_biceps = 1; EdzesObject.right_biceps = 1; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL5; break;
		}
	}

	void setDatas()
	{
		Datas(levelNum);
		EdzesObject.setEdzesDatas();
	}

	void Update()
	{
        float animovanNormalizedTime = (normalizedTime + (EdzesObject.reps / 10)) / 50;
        if (!started)
		{
			if (EdzesObject.Counter.counterEnd)
			{
				EdzesObject.Counter.counterEnd = false; 
                EdzesObject.go_COUNTER.SetActive(false);

                slider.interactable = true;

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
            else if (normalizedTime >= 0 && push)
            {
                // From 1 at 0.096 per frame, the value is 0.04 after ten frames and -0.056 after
                // eleven, so the next frame takes the reset branch below; halving it for Play maps
                // the slider's range onto the first half of the clip.
                normalizedTime -= addNumber * 1.2f;
                slider.value = normalizedTime;
                EdzesObject.Anim_NO_HUMAN.Play("anim_huzo", 0, normalizedTime/2);
            }
            else if (normalizedTime <= 0 && push)
            {
                // Resetting locks the button and unlocks the slider, so the next rep needs another
                // drag to the top.
                push = false;
                btn_push.interactable = false;
                slider.interactable = true;
                normalizedTime = 0;
                slider.value = normalizedTime;
                Bars.Rep();
            }
		}
	}

    public void slider_change()
    {
        if (anim_slider.gameObject.active)
        {
            anim_slider.gameObject.SetActive(false);
        }

        // The pose follows slider.value directly at half its value, the same scale Update uses on
        // the way down.
        EdzesObject.Anim_NO_HUMAN.Play("anim_huzo", 0, slider.value / 2);
        
        if (slider.value >= 1)
        {
            EdzesObject.Camera_Shaking(0.15f, 0.7f);
            EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom2();

            if (elsoPush)
            {
                elsoPush = false;
                anim_push.gameObject.SetActive(true);
            }

            // Locking the slider at the top leaves the button as the only way to start the
            // descent.
            normalizedTime = 1;
            btn_push.interactable = true;
            slider.interactable = false;
        }
    }

	public void Push()
	{
        if (anim_push.gameObject.active)
        {
            anim_push.gameObject.SetActive(false);
        }

        // The hint is hidden even before the round starts; the push itself needs started.
        if (started)
		{
			push = true;
            EdzesObject.PlayerObject.GameLogic.SFX.EdzesPuff();
            btn_push.interactable = false;
		}
	}

	public void Show(int levelValue)
	{
		normalizedTime = 0;
		levelNum = levelValue;
		started = false;
		enabledBars = false;
        push = false;
        elsoPush = true;

        slider.value = 0;
        slider.interactable = false;
        btn_push.interactable = false;

        anim_slider.gameObject.SetActive(true);
        anim_push.gameObject.SetActive(false);

        go_huzo_gombok.SetActive(true);

        EdzesObject.FlyCamera.setMountToHuzo();

        Debug.Log("HUZO.Show");
		timeDatas();
		EdzesObject.ShowEdzes(edzesNum, time, 10);
		EdzesObject.hideAllSulyzo();
		gameObject.SetActive(true);
	}

	public void ShowRewards()
	{
		Debug.Log("huzo_END");

        go_huzo_gombok.SetActive(false);

        EdzesObject.Rewards.EdzesNum = edzesNum;
		setDatas();
		EdzesObject.Rewards.gameObject.SetActive(true);

		gameObject.SetActive(false);
	}


}
