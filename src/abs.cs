/*
 * Runs a slider-driven exercise in which dragging the slider poses the model, and each time the
 * slider reaches its top after coming back to the bottom, one repetition is counted. Show resets
 * the state and picks reps and time for levels 1 to 5, then hands them to EdzesObject.ShowEdzes.
 * Update waits for Counter.counterEnd before it unlocks the slider. After that it scrubs the
 * "anim_abs" clip from the slider, ends the session through endEdzes(false) when Timer() reaches
 * zero, and calls Bars.Rep on each full stroke. ShowRewards writes the level's stat values onto
 * EdzesObject before it opens the rewards panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class abs : MonoBehaviour
{
    /// <summary>
    /// Show resets this to 0 and nothing in this class changes it, so the camera drift in Update
    /// depends only on EdzesObject.reps.
    /// </summary>
    private float normalizedTime;
    public edzes EdzesObject;
    public bars Bars;
    public Slider slider;
    private float sliderValue;
    public GameObject go_abs_buttons;
    public Animator anim_push;
    private int levelNum;
    /// <summary>
    /// Passed to ShowEdzes and Rewards.EdzesNum; the other exercise classes here use 3 and 9.
    /// </summary>
    private int edzesNum = 4;
    private bool started;
    private bool enabledBars;
    /// <summary>
    /// Set when the slider hits 1 and cleared only when it returns to 0, so holding at the top
    /// counts one rep, not one per frame.
    /// </summary>
    private bool fent;
    private int time;
    private int reps;
    private float addNumber = 0.08f;


    void Start()
    {
    }

    private void OnEnable()
    {
    }

    /// <summary>
    /// A level outside 1 to 5 matches no case and leaves reps at its previous value, which is 0 on
    /// first use.
    /// </summary>
    void repDatas()
    {
        switch (levelNum)
        {
            case 1:
                reps = 10;
                break;
            case 2:
                reps = 15;
                break;
            case 3:
                reps = 20;
                break;
            case 4:
                reps = 25;
                break;
            case 5:
                reps = 40;
                break;
        }
    }

    void timeDatas()
    {
        switch (levelNum)
        {
            case 1:
                time = 10;
                break;
            case 2:
                time = 15;
                break;
            case 3:
                time = 20;
                break;
            case 4:
                time = 20;
                break;
            case 5:
                time = 35;
                break;
        }

    }

    /// <summary>
    /// Only fills EdzesObject fields; setDatas calls setEdzesDatas afterwards to apply them, so the
    /// order matters.
    /// </summary>
    public void Datas(int levelValue)
    {
        switch (levelValue)
        {
            case 1:
                EdzesObject.abs = 3;
                EdzesObject.hip = 1;
                EdzesObject.healtplus = -15;
                EdzesObject.moneyplus = EdzesObject.moneyPlusLVL1;
                break;
            case 2:
                EdzesObject.abs = 4;
                EdzesObject.hip = 1;
                EdzesObject.healtplus = -15;
                EdzesObject.moneyplus = EdzesObject.moneyPlusLVL2;
                break;
            case 3:
                EdzesObject.abs = 4;
                EdzesObject.hip = 2;
                EdzesObject.healtplus = -15;
                EdzesObject.moneyplus = EdzesObject.moneyPlusLVL3;
                break;
            case 4:
                EdzesObject.abs = 5;
                EdzesObject.hip = 2;
                EdzesObject.healtplus = -15;
                EdzesObject.moneyplus = EdzesObject.moneyPlusLVL4;
                break;
            case 5:
                EdzesObject.abs = 6;
                EdzesObject.hip = 2;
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
        // Every frame the camera moves back along z by this amount and turns by normalizedTime
        // degrees about y and z, so the drift adds up over the session.
        float atmenet2 = ((normalizedTime + EdzesObject.reps / 10) / 50);
        EdzesObject.FlyCamera.gameObject.transform.position = new Vector3(EdzesObject.FlyCamera.gameObject.transform.position.x, EdzesObject.FlyCamera.gameObject.transform.position.y, EdzesObject.FlyCamera.gameObject.transform.position.z - atmenet2);
        EdzesObject.FlyCamera.gameObject.transform.eulerAngles = new Vector3(EdzesObject.FlyCamera.gameObject.transform.eulerAngles.x, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.y + normalizedTime, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.z + normalizedTime);

        if (!started)
        {
            if (EdzesObject.Counter.counterEnd)
            {
                // Clearing the flag makes this start block run once per countdown.
                EdzesObject.Counter.counterEnd = false;
                EdzesObject.go_COUNTER.SetActive(false);
                EdzesObject.go_fekvotamasz_push.SetActive(true);
                slider.interactable = true;
                started = true;
                enabledBars = true;
            }

        }
        else
        {
            sliderValue = slider.value;

            // With speed 0 the animator holds the pose set by Play, and halving the slider maps
            // 0..1 to the first half of the clip; for example, a slider value of 0.6 shows the
            // clip at 0.3.
            EdzesObject.Anim_NO_HUMAN.Play("anim_abs", 0, sliderValue / 2);
            EdzesObject.Anim_NO_HUMAN.speed = 0;

            // The timeout is checked first, so no rep is counted on the frame the time runs out.
            if (EdzesObject.Timer() <= 0)
            {
                EdzesObject.endEdzes(false);
            }
            else if ((sliderValue >= 1) && (fent == false))
            {
                fent = true;
                Bars.Rep();
            }
            else if ((sliderValue <= 0) && (fent == true))
            {
                fent = false;
            }
        }

    }

    /// <summary>
    /// The shake and sound play only while the slider is at 0 and fent is still set, which means
    /// Update has not yet handled the return from a completed stroke.
    /// </summary>
    public void hideAnim()
    {
        if (slider.value <= 0 && fent == true)
        {
            EdzesObject.Camera_Shaking(0.1f, 0.4f);
            EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom2();
        }
        if (anim_push.gameObject.active == true)
        {
            anim_push.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Resets every per-session field before ShowEdzes runs, and keeps the slider locked until
    /// Update sees counterEnd.
    /// </summary>
    public void Show(int levelValue)
    {
        normalizedTime = 0;
        levelNum = levelValue;
        started = false;
        enabledBars = false;
        slider.value = 0;
        go_abs_buttons.SetActive(true);
        anim_push.gameObject.SetActive(true);
        slider.interactable = false;
        EdzesObject.FlyCamera.setMountToAbs();
        Debug.Log("ABS.Show");

        // These must run after levelNum is assigned, because ShowEdzes receives the time and reps
        // they compute.
        repDatas();
        timeDatas();
        EdzesObject.ShowEdzes(edzesNum, time, reps);
        EdzesObject.hideAllSulyzo();

        gameObject.SetActive(true);
    }

    public void ShowRewards()
    {
        Debug.Log("ABS_END");
        go_abs_buttons.SetActive(false);
        EdzesObject.Rewards.EdzesNum = edzesNum;
        // Datas and setEdzesDatas run before the rewards panel is activated, so the panel is shown
        // with this level's values already applied.
        setDatas();
        EdzesObject.Rewards.gameObject.SetActive(true);
        gameObject.SetActive(false);
    }



}
