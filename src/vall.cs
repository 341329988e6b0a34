/*
 * Runs a two-handed exercise driven by two sliders. Show resets sliders and flags, gives animator
 * layers 1 and 2 full weight, shows both hint anims and the level's weights, and passes edzesNum
 * 6, time and reps to ShowEdzes. After Counter.counterEnd both sliders unlock, and each frame
 * Update poses three animator layers from their values. hideAnim_bal and hideAnim_jobb lock a
 * slider that hits its end. Update counts a rep with Bars.Rep() when both sliders are at the top,
 * then waits for both to return to the bottom before the next rep.
 */
using UnityEngine;
using UnityEngine.UI;

public class vall : MonoBehaviour {

	public edzes EdzesObject;
    public bars Bars;
    public GameObject btn_push; 
    public Animator anim_push_bal;
    public Animator anim_push_jobb;

    private int levelNum;

	private int edzesNum = 6;
	private float normalizedTime;
	private float addNumber = 0.08f;
	private bool started;
	private bool enabledBars;
	public Slider slider1;
	public Slider slider2;
	private float slider1Value;
	private float slider2Value;
	/// <summary>
	/// True once both sliders have been counted at the top; both turn false again only when both
	/// sliders are back at 0.
	/// </summary>
	private bool slider1Fent;
	private bool slider2Fent;
	private int time;
    private int reps;


    void Start () {

	}

	void OnEnable()
	{		
	}

	void repDatas()
	{
		// Levels 1 and 2 ask for 8 reps, levels 3 and 4 for 10 and level 5 for 12; other levels
		// keep the previous value.
		switch (levelNum)
		{
		case 1: this.reps = 8; break;
		case 2: this.reps = 8; break;
		case 3: this.reps = 10; break;
		case 4: this.reps = 10; break;
		case 5: this.reps = 12; break;
		}
	}

	void timeDatas()
	{
		switch (levelNum)
		{
		case 1: time = 18; break;
		case 2: time = 12; break;
		case 3: time = 14; break;
		case 4: time = 12; break;
		case 5: time = 12; break;
		}
	}

	public void Datas(int levelValue)
	{
		// Both shoulders and the neck share one value per level, rising from 3 to 7, and both
		// forearms share another.
		switch (levelValue)
		{
		case 1: EdzesObject.left_shoulder = 3; EdzesObject.right_shoulder = 3;EdzesObject.neck = 3; EdzesObject.left_forearm = 1;EdzesObject.right_forearm = 1; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL1; break;
		case 2: EdzesObject.left_shoulder = 4; EdzesObject.right_shoulder = 4;EdzesObject.neck = 4; EdzesObject.left_forearm = 2;EdzesObject.right_forearm = 2; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL2; break;
		case 3: EdzesObject.left_shoulder = 5; EdzesObject.right_shoulder = 5;EdzesObject.neck = 5; EdzesObject.left_forearm = 2;	 EdzesObject.right_forearm = 2; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL3; break;
		case 4: EdzesObject.left_shoulder = 6; EdzesObject.right_shoulder = 6;EdzesObject.neck = 6; EdzesObject.left_forearm = 3;EdzesObject.right_forearm = 3; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL4; break;
		case 5: EdzesObject.left_shoulder = 7; EdzesObject.right_shoulder = 7;EdzesObject.neck = 7; EdzesObject.left_forearm = 3;EdzesObject.right_forearm = 3; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL5; break;
		}
	}

	void setDatas()
	{
		Datas(levelNum);
		EdzesObject.setEdzesDatas();
	}

	void Update()
	{
		bool fent = false;
		bool le = false;

        float animovanNormalizedTime = (normalizedTime + (EdzesObject.reps / 10)) / 50;

        EdzesObject.FlyCamera.gameObject.transform.position = new Vector3(EdzesObject.FlyCamera.gameObject.transform.position.x, EdzesObject.FlyCamera.gameObject.transform.position.y, EdzesObject.FlyCamera.gameObject.transform.position.z - animovanNormalizedTime);
        EdzesObject.FlyCamera.gameObject.transform.eulerAngles = new Vector3(EdzesObject.FlyCamera.gameObject.transform.eulerAngles.x, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.y + normalizedTime, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.z + normalizedTime);

        if (!started)
		{
			if (EdzesObject.Counter.counterEnd) 
			{
				EdzesObject.Counter.counterEnd = false;
                EdzesObject.go_COUNTER.SetActive(false);
                EdzesObject.go_fekvotamasz_push.SetActive(true);

                slider1.interactable = true;
				slider2.interactable = true;

				started = true;
				enabledBars = true;
			}
		}
		else
		{
            slider1Value = slider1.value;
			slider2Value = slider2.value;

			
			// Layer 0 takes a quarter of each slider, so both at 1 give 0.5, while layers 1 and 2
			// each follow one slider at half its value; speed 0 keeps the animator from advancing
			// past these frames.
			EdzesObject.Anim_NO_HUMAN.Play("anim_vall", 0, slider1Value / 4 + slider2Value / 4);
            EdzesObject.Anim_NO_HUMAN.speed = 0;
            EdzesObject.Anim_NO_HUMAN.Play("anim_vall_bal", 1, slider1Value / 2);
            EdzesObject.Anim_NO_HUMAN.Play("anim_vall_jobb", 2, slider2Value / 2);
            EdzesObject.Anim_NO_HUMAN.speed = 0;

            // This check is not chained to the rep checks below, so they still run in the frame
            // the round ends.
            if (EdzesObject.Timer() <= 0)
			{
				EdzesObject.endEdzes(false);
			}	

			// Both sliders must reach the top on the same pass; a slider that got there first was
			// locked by hideAnim_bal or hideAnim_jobb and waits, then both are unlocked for the
			// way down.
			if (slider1Value >= 1 && !slider1Fent && slider2Value >= 1 && !slider2Fent)
			{
				slider1Fent = true;
				slider2Fent = true;
				slider1.interactable = true;
				slider2.interactable = true;
				Bars.Rep();
			}
			else if (slider1Value <= 0 && slider1Fent && slider2Value <= 0 && slider2Fent)
			{
				slider1Fent = false;
				slider2Fent = false;
				slider1.interactable = true;
				slider2.interactable = true;
			}
		}
	}

    /// <summary>
    /// Tests slider2 and hides the anim_push_bal hint; hideAnim_jobb does the same for slider1 and
    /// anim_push_jobb.
    /// </summary>
    public void hideAnim_bal()
    {
        // Locking at the top needs both flags clear, and locking at the bottom needs this slider's
        // flag set, so a slider stops at whichever end the pair is heading to until Update unlocks
        // both.
        if (slider2.value >= 1 && !slider2Fent && !slider1Fent)
        {
            EdzesObject.Camera_Shaking(0.15f, 0.7f);
            EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom2();
            slider2.interactable = false;
        }
        else if (slider2.value <= 0 && slider2Fent)
        {
            EdzesObject.Camera_Shaking(0.15f, 0.7f);
            EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom2();
            slider2.interactable = false;
        }

        if (anim_push_bal.gameObject.active)
        {
            anim_push_bal.gameObject.SetActive(false);
        }
    }

    public void hideAnim_jobb()
    {
        if (slider1.value >= 1 && !slider1Fent && !slider2Fent)
        {
            EdzesObject.Camera_Shaking(0.15f, 0.7f);
            EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom2();
            slider1.interactable = false;
        }
        else if (slider1.value <= 0 && slider1Fent)
        {
            EdzesObject.Camera_Shaking(0.15f, 0.7f);
            EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom2();
            slider1.interactable = false;
        }

        if (anim_push_jobb.gameObject.active)
        {
            anim_push_jobb.gameObject.SetActive(false);
        }
    }

    public void Show(int levelValue)
	{
        slider1.interactable = false;
		slider2.interactable = false;
        // Layers 1 and 2 get full weight so the per-slider clips played on them take effect; both
        // start at frame 0.
        EdzesObject.Anim_NO_HUMAN.SetLayerWeight(1, 1f);
        EdzesObject.Anim_NO_HUMAN.SetLayerWeight(2, 1f);
        EdzesObject.Anim_NO_HUMAN.Play("anim_vall_bal", 1, 0f);
        EdzesObject.Anim_NO_HUMAN.Play("anim_vall_jobb", 2, 0f);

        anim_push_bal.gameObject.SetActive(true);
        anim_push_jobb.gameObject.SetActive(true);
        normalizedTime = 0;
		levelNum = levelValue;
		started = false;
		enabledBars = false;

		slider1.value = 0;
		slider2.value = 0;
		slider1Fent = false;
		slider2Fent = false;
		
		EdzesObject.showSulyzoBiceps(levelNum);

        btn_push.SetActive(true);


        EdzesObject.FlyCamera.setMountToVall();

        Debug.Log("HUZO.Show");
		repDatas();
		timeDatas();
		EdzesObject.ShowEdzes(edzesNum, time, this.reps);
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
