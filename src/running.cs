/*
 * Runs a 60-second tap-alternation running workout. Show sets up the camera, player pose and timer
 * UI; Update then waits for the countdown to end. After that, alternating presses on two buttons
 * push a gauge toward 1 while it drains faster as time runs out. If the gauge falls below zero the
 * workout ends failed, with reps equal to the seconds survived; if the timer reaches zero it ends
 * completed with 60 reps. ShowRewards restores the player, writes fixed gains into the edzes
 * object and opens its rewards panel.
 */
using UnityEngine;
using UnityEngine.UI;


public class running : MonoBehaviour
{
    /// <summary>
    /// Gauge value mirrored into the slider; capped at 1 in Update, and a fall below 0 ends the
    /// workout.
    /// </summary>
    private float normalizedTime;
    /// <summary>
    /// Workout number written into both EdzesObject.EdzesNum and the rewards panel.
    /// </summary>
    private int edzesNum = 10;
    int levelNum;

    public edzes EdzesObject;
    public bars Bars;

    public GameObject go_running_gombok;

    public Button btn1;
    public Button btn2;

    public Animator anim_push1;
    public Animator anim_push2;

    public Slider slider;

    public GameObject coin_running;

    float addNumber = 0.08f;

    bool started;
    /// <summary>
    /// True until the first push1/push2 pair has been pressed; controls which hint animation is
    /// visible.
    /// </summary>
    bool elsoclick = true;

    bool enabledBars;

    Vector3 originalPos;

    // Use this for initialization
    void Start()
    {
    }

    void OnEnable()
    {

    }

    /// <summary>
    /// Fixed outcome of this workout: -3 for every listed muscle, -20 health and +10 money,
    /// regardless of stars.
    /// </summary>
    public void Datas()
    {
        EdzesObject.abs = -3;
        EdzesObject.neck = -3;
        EdzesObject.back = -3;
        EdzesObject.hip = -3;

        EdzesObject.left_shoulder = -3;
        EdzesObject.left_biceps = -3;
        EdzesObject.left_triceps = -3;
        EdzesObject.left_forearm = -3;
        EdzesObject.left_calf = -3;
        EdzesObject.left_thigh = -3;
        EdzesObject.chest = -3;

        EdzesObject.right_shoulder = -3;
        EdzesObject.right_biceps = -3;
        EdzesObject.right_triceps = -3;
        EdzesObject.right_forearm = -3;
        EdzesObject.right_calf = -3;
        EdzesObject.right_thigh = -3;

        EdzesObject.healtplus = -20;
        EdzesObject.moneyplus = 10;
}

    void setDatas()
    {
        // Datas runs first so the fields are set before setEdzesDatas is called.
        Datas();

        EdzesObject.setEdzesDatas();
    }

    void Update()
    {
        // The camera drifts back along z every frame, including during the countdown. With the
        // gauge at 0.5 and 0 reps the step is 0.01 units per frame; it also turns by the gauge
        // value in degrees on y and z.
        float temp = (normalizedTime + EdzesObject.reps / 10) / 50;

        EdzesObject.FlyCamera.gameObject.transform.position = new Vector3(EdzesObject.FlyCamera.gameObject.transform.position.x, EdzesObject.FlyCamera.gameObject.transform.position.y, EdzesObject.FlyCamera.gameObject.transform.position.z - temp);
        EdzesObject.FlyCamera.gameObject.transform.eulerAngles = new Vector3(EdzesObject.FlyCamera.gameObject.transform.eulerAngles.x, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.y + normalizedTime, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.z + normalizedTime);
        if (!started)
        {
            // Play begins only when the edzes counter reports it finished. The flag is reset here
            // so it is consumed once, and only btn1 becomes pressable, forcing push1 to come
            // first.
            if (EdzesObject.Counter.counterEnd)
            {
                EdzesObject.Counter.counterEnd = false;
                EdzesObject.go_COUNTER.SetActive(false);

                EdzesObject.go_fekvotamasz_push.SetActive(true);
                btn1.interactable = true;

                started = true;
                enabledBars = true;
            }
        }
        else
        {
            float timer = EdzesObject.Timer();
            // The drain grows as time runs out: 0.0001 per frame at 60 s left, 0.0031 at 30 s and
            // 0.0061 at 0 s. Against 0.015 per press, near the end the player must press about
            // once every 2.5 frames.
            normalizedTime -= 0.0001f + (60f - timer) * 0.0001f;



            if (normalizedTime > 1f)
            {
                normalizedTime = 1f;
            }
            if (normalizedTime < 0f)
            {
                // Reps count the seconds survived: with 42.7 s left, (int) gives 42, so reps is
                // 18.
                EdzesObject.reps = 60 - (int)timer;
                EdzesObject.endEdzes(false);

            }

            slider.value = normalizedTime;

            //TIMER
            if (timer <= 0)
            {
                // Surviving the full minute counts as the maximum of 60 reps and a completed
                // workout.
                EdzesObject.reps = 60;
                EdzesObject.endEdzes(true);
            }
        }
    }

    /// <summary>
    /// Each press adds 0.015 and hands the turn to the other button, so only alternating presses
    /// count. On the very first press the hint switches from the first to the second animation.
    /// </summary>
    public void push1()
    {
        normalizedTime += 0.015f;
        btn1.interactable = false;
        btn2.interactable = true;

        if (elsoclick)
        {
            anim_push1.gameObject.SetActive(false);
            anim_push2.gameObject.SetActive(true);
        }


    }
    /// <summary>
    /// The second press of the first pair clears elsoclick and hides both hints for good.
    /// </summary>
    public void push2()
    {
        normalizedTime += 0.015f;
        btn1.interactable = true;
        btn2.interactable = false;

        if (elsoclick)
        {
            elsoclick = false;
            anim_push1.gameObject.SetActive(false);
            anim_push2.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Resets the run state, mounts the camera in running mode, sets up the workout and shows the
    /// barbell for this level before activating the object.
    /// </summary>
    public void Show(int levelValue)
    {
        normalizedTime = 0;
        levelNum = levelValue;
        started = false;
        enabledBars = false;

        EdzesObject.FlyCamera.setMountToRunning();

        Debug.Log("RUNNING.Show");
        ShowEdzes_Running(edzesNum, 60, 60);
        EdzesObject.showSulyzoBiceps(levelNum);

        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Stores the player's position so ShowRewards can put it back, then moves the player to the
    /// track start facing 180°. Both buttons stay locked until Update sees the counter end.
    /// </summary>
    void ShowEdzes_Running(int edzesNumValue, float timeLeftValue, int maxRepValue)
    {
        Debug.Log("edzesObject.showedzes");
        EdzesObject.EdzesNum = edzesNumValue;
        EdzesObject.completed = false;

        EdzesObject.reps = 0;
        // Starting at half gives headroom: at the opening drain of 0.0001 per frame, an untouched
        // gauge would take 5000 frames to empty.
        normalizedTime = 0.5f;
        slider.value = normalizedTime;

        EdzesObject.maxRep = maxRepValue;

        originalPos = EdzesObject.PLAYER.transform.position;

        go_running_gombok.SetActive(true);

        btn1.interactable = false;
        btn2.interactable = false;

        elsoclick = true;
        anim_push1.gameObject.SetActive(true);
        anim_push2.gameObject.SetActive(false);

        EdzesObject.Anim_PLAYER.SetBool("run", true);

        EdzesObject.PLAYER.transform.position = new Vector3(69.55f, 7.08f, 23.54f);
        EdzesObject.PLAYER.transform.rotation = Quaternion.AngleAxis(180f, Vector3.up);

        coin_running.SetActive(false);
        EdzesObject.particles = new GameObject[2] { EdzesObject.go_particle_GOOD, EdzesObject.go_particle_NICE };

        EdzesObject.Camera_Shake.enabled = true;

        EdzesObject.timeLeft = timeLeftValue;
        EdzesObject.txt_timer.color = Color.white;

        EdzesObject.Bars.In();


        EdzesObject.txt_timer.transform.parent.gameObject.SetActive(true);
        EdzesObject.txt_timer.gameObject.SetActive(true);
        // For example, 60 shows "60 SEC".
        EdzesObject.txt_timer.text = Mathf.Round(timeLeftValue) + " SEC";
        // Speed 0 freezes the reps animation on its first frame.
        EdzesObject.anim_reps.speed = 0;
        EdzesObject.anim_reps.Play("anim_reps", 0, 0);

    }

    /// <summary>
    /// Restores the stored position and a 0° rotation, stops the run animation and hides the
    /// buttons.
    /// </summary>
    public void ShowRewards()
    {
        Debug.Log("FEKVO_END");

        EdzesObject.PLAYER.transform.position = originalPos;
        EdzesObject.PLAYER.transform.rotation = Quaternion.AngleAxis(0f, Vector3.up);
        EdzesObject.Anim_PLAYER.SetBool("run", false);

        coin_running.SetActive(true);

        go_running_gombok.SetActive(false);

        EdzesObject.Rewards.EdzesNum = edzesNum;
        // Must come before the panel is enabled, because enabling runs rewards.OnEnable, which
        // reads these gains at once.
        setDatas();
        EdzesObject.Rewards.gameObject.SetActive(true);

        this.gameObject.SetActive(false);
    }
}
