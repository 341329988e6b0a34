/*
 * Runs an alternating two-button exercise. Each press of the bal button adds 0.08 to
 * normalizedTime_bal, and each press of the jobb button adds 0.08 to normalizedTime_jobb. When a
 * side reaches 1, it resets to 0 and passes the turn to the other button. Bars.Rep is called only
 * when the jobb side completes, so one rep is a full bal cycle followed by a full jobb cycle. A
 * press also sets a flag, and Update uses it to ease the frozen animator from the old position to
 * the new one over about 0.1 s. Show prepares layers, level data and buttons, and ShowRewards
 * applies the level stats.
 */
using UnityEngine;
using UnityEngine.UI;

public class biceps : MonoBehaviour
{
    public GameObject buttons;
    public Button btn_push_bal;
    public Button btn_push_jobb;
    public Animator anim_push_bal;
    public Animator anim_push_jobb;
    /// <summary>
    /// Progress of each side, from 0 up to 1; at 0.08 per press, 12 presses give 0.96 and the 13th
    /// gives 1.04, which completes the side.
    /// </summary>
    private float normalizedTime_bal;
    private float normalizedTime_jobb;
    /// <summary>
    /// Set when a side completes, which blocks further presses on it until the other side's
    /// completion clears it.
    /// </summary>
    private bool balFent;
    private bool jobbFent;
    public edzes EdzesObject;
    public bars Bars;
    private int levelNum;
    private int edzesNum = 3;
    private bool started;
    private bool enabledBars;
    private int reps;
    private int time;
    /// <summary>
    /// Easing factor that rises from 0 to 1 over about 0.1 s; both sides share it, so each press
    /// restarts it.
    /// </summary>
    private float t;
    private float atmenet;
    private float addNumber = 0.08f;
    private bool nyom_bal;
    private bool nyom_jobb;

    /// <summary>
    /// Makes the jobb hint appear only the first time the bal side completes in a session.
    /// </summary>
    private bool jobbPush;

    void Start()
    {

    }

    private void OnEnable()
    {
    }

    /// <summary>
    /// A level outside 1 to 5 leaves reps and time unchanged.
    /// </summary>
    void repDatas()
    {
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
                time = 35;
                break;
            case 2:
                time = 30;
                break;
            case 3:
                time = 40;
                break;
            case 4:
                time = 50;
                break;
            case 5:
                time = 60;
                break;
        }

    }

    /// <summary>
    /// Only sets fields on EdzesObject; setDatas then calls setEdzesDatas to apply them.
    /// </summary>
    public void Datas(int levelValue)
    {
        switch (levelValue)
        {
            case 1:
                EdzesObject.left_biceps = 3;
                EdzesObject.right_biceps = 3;
                EdzesObject.left_forearm = 2;
                EdzesObject.right_forearm = 2;
                EdzesObject.healtplus = -20;
                EdzesObject.moneyplus = EdzesObject.moneyPlusLVL1;
                break;
            case 2:
                EdzesObject.left_biceps = 4;
                EdzesObject.right_biceps = 4;
                EdzesObject.left_forearm = 3;
                EdzesObject.right_forearm = 3;
                EdzesObject.healtplus = -20;
                EdzesObject.moneyplus = EdzesObject.moneyPlusLVL2;
                break;
            case 3:
                EdzesObject.left_biceps = 5;
                EdzesObject.right_biceps = 5;
                EdzesObject.left_forearm = 3;
                EdzesObject.right_forearm = 3;
                EdzesObject.healtplus = -20;
                EdzesObject.moneyplus = EdzesObject.moneyPlusLVL3;
                break;
            case 4:
                EdzesObject.left_biceps = 6;
                EdzesObject.right_biceps = 6;
                EdzesObject.left_forearm = 3;
                EdzesObject.right_forearm = 3;
                EdzesObject.healtplus = -20;
                EdzesObject.moneyplus = EdzesObject.moneyPlusLVL4;
                break;
            case 5:
                EdzesObject.left_biceps = 7;
                EdzesObject.right_biceps = 7;
                EdzesObject.left_forearm = 4;
                EdzesObject.right_forearm = 4;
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
        // Averages the two sides' progress, so the camera drifts and rolls the same way whichever
        // button is being worked.
        float atmenet2 = ((normalizedTime_bal / 2 + normalizedTime_jobb / 2 + EdzesObject.reps / 10) / 50);
        EdzesObject.FlyCamera.gameObject.transform.position = new Vector3(EdzesObject.FlyCamera.gameObject.transform.position.x, EdzesObject.FlyCamera.gameObject.transform.position.y, EdzesObject.FlyCamera.gameObject.transform.position.z - atmenet2);
        EdzesObject.FlyCamera.gameObject.transform.eulerAngles = new Vector3(EdzesObject.FlyCamera.gameObject.transform.eulerAngles.x, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.y + (normalizedTime_bal / 2 + normalizedTime_jobb / 2), EdzesObject.FlyCamera.gameObject.transform.eulerAngles.z + (normalizedTime_bal / 2 + normalizedTime_jobb / 2));

        if (!started)
        {
            if (EdzesObject.Counter.counterEnd)
            {
                EdzesObject.Counter.counterEnd = false;
                EdzesObject.go_COUNTER.SetActive(false);
                EdzesObject.go_fekvotamasz_push.SetActive(true);
                started = true;
                enabledBars = true;
            }

        }
        else
        {
            // The timer is checked before any easing, so the session ends even while a press
            // animation is in progress.
            if (EdzesObject.Timer() <= 0)
            {
                EdzesObject.endEdzes(false);
            }
            else if (nyom_bal == true)
            {
                Debug.Log("NYOM");
                // Eases from the value before the press to the value after it; for example, 0.16
                // to 0.24 on the third press. After a completion resets the side to 0, the ease
                // runs from -0.08 to 0.
                atmenet = Mathf.Lerp(normalizedTime_bal - addNumber, normalizedTime_bal, t);
                EdzesObject.Anim_NO_HUMAN.Play("anim_biceps", 0, atmenet);
                EdzesObject.Anim_NO_HUMAN.Play("anim_biceps_bal", 1, atmenet);
                // t can pass 1 by one frame's step before the flag clears; Mathf.Lerp clamps t to
                // 1, so the pose stops at the target.
                if (t <= 1)
                {
                    // Dividing by 0.1 makes t reach 1 after about 0.1 seconds of frames, whatever
                    // the frame rate.
                    t += Time.deltaTime / 0.1f;
                }
                else
                {
                    nyom_bal = false;
                }
            }
            else if (nyom_jobb == true)
            {
                Debug.Log("NYOM");
                atmenet = Mathf.Lerp(normalizedTime_jobb - addNumber, normalizedTime_jobb, t);
                EdzesObject.Anim_NO_HUMAN.Play("anim_biceps", 0, atmenet);
                EdzesObject.Anim_NO_HUMAN.Play("anim_biceps_jobb", 2, atmenet);
                if (t <= 1)
                {
                    t += Time.deltaTime / 0.1f;
                }
                else
                {
                    nyom_jobb = false;
                }
            }

        }
    }

    /// <summary>
    /// Presses before the countdown ends, or after bal completes, are ignored by this guard.
    /// </summary>
    public void Push_bal()
    {
        if (started == true && balFent == false)
        {
            EdzesObject.Camera_Shaking(0.03f, 0.1f);
            EdzesObject.PlayerObject.GameLogic.SFX.EdzesPuff();
            nyom_bal = true;
            t = 0;
            normalizedTime_bal += addNumber;
            // Keeping the animator speed at 0 means only the Play calls in Update move the pose.
            EdzesObject.Anim_NO_HUMAN.speed = 0; //biceps
            anim_push_bal.gameObject.SetActive(false);
            if (EdzesObject.pushed == false) EdzesObject.pushed = true;
            // Completing bal hands control to the jobb button and clears jobbFent so that side can
            // be pressed.
            if (normalizedTime_bal >= 1)
            {
                EdzesObject.Camera_Shaking(0.15f, 0.7f);
                EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom2();
                normalizedTime_bal = 0;
                balFent = true;
                jobbFent = false;
                btn_push_bal.interactable = false;
                btn_push_jobb.interactable = true;
                if (jobbPush == false)
                {
                    jobbPush = true;
                    anim_push_jobb.gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// The same step as Push_bal, but completion here clears both flags, re-enables bal and counts
    /// the rep.
    /// </summary>
    public void Push_jobb()
    {
        if (started == true && jobbFent == false)
        {
            nyom_jobb = true;
            t = 0;
            EdzesObject.Camera_Shaking(0.03f, 0.1f);
            EdzesObject.PlayerObject.GameLogic.SFX.EdzesPuff();
            normalizedTime_jobb += addNumber;
            EdzesObject.Anim_NO_HUMAN.speed = 0; //biceps
            anim_push_jobb.gameObject.SetActive(false);
            if (EdzesObject.pushed == false) EdzesObject.pushed = true;

            if (normalizedTime_jobb >= 1)
            {
                normalizedTime_jobb = 0;
                jobbFent = false;
                balFent = false;
                btn_push_jobb.interactable = false;
                btn_push_bal.interactable = true;
                Bars.Rep();
            }
        }
    }

    /// <summary>
    /// Gives layers 1 and 2 full weight and rewinds both side clips to 0, so the pose from a
    /// previous session is not carried over.
    /// </summary>
    public void Show(int levelValue)
    {
        EdzesObject.Anim_NO_HUMAN.SetLayerWeight(1, 1f);
        EdzesObject.Anim_NO_HUMAN.SetLayerWeight(2, 1f);

        EdzesObject.Anim_NO_HUMAN.Play("anim_biceps_bal", 1, 0);
        EdzesObject.Anim_NO_HUMAN.Play("anim_biceps_jobb", 2, 0);

        normalizedTime_bal = 0;
        normalizedTime_jobb = 0;
        balFent = false;
        jobbFent = false;
        jobbPush = false;


        levelNum = levelValue;
        started = false;
        enabledBars = false;

        // Only the bal hint is shown at the start; the jobb hint appears after the first bal
        // completion.
        anim_push_bal.gameObject.SetActive(true);
        anim_push_jobb.gameObject.SetActive(false);

        EdzesObject.FlyCamera.setMountToBiceps();
        timeDatas();
        repDatas();
        EdzesObject.ShowEdzes(edzesNum, time, reps);
        buttons.SetActive(true);
        btn_push_bal.interactable = true;
        btn_push_jobb.interactable = false;
        // Receives the level number, the same value that picks reps and time.
        EdzesObject.showSulyzoBiceps(levelNum); //sulyzok

        gameObject.SetActive(true);

    }

    /// <summary>
    /// Disables both push buttons before applying the stats, so no late press can change progress
    /// once the rewards are showing.
    /// </summary>
    public void ShowRewards()
    {
        Debug.Log("Biceps_END");
        EdzesObject.Rewards.EdzesNum = edzesNum;
        buttons.SetActive(false);
        btn_push_bal.interactable = false;
        btn_push_jobb.interactable = false;
        setDatas();
        EdzesObject.Rewards.gameObject.SetActive(true);
        gameObject.SetActive(false);
    }
}
