/*
 * Runs a two-button exercise. Presses on btn1 raise normalizedTime by 0.04, and once it reaches
 * 0.5, btn1 is disabled and btn2 enabled. Holding btn2 (Down2 and Up2) makes Update lower the
 * value by 0.04 per frame; when it reaches 0, the buttons swap back and Bars.Rep counts one rep.
 * Every started frame sets "anim_calf" from normalizedTime. Show picks level reps and time, Update
 * waits for Counter.counterEnd before unlocking btn1, and ShowRewards applies the level stats
 * before opening the rewards panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class calf : MonoBehaviour
{
    /// <summary>
    /// Animation position and exercise progress; button presses raise it and holding btn2 lowers
    /// it.
    /// </summary>
    private float normalizedTime;
    public edzes EdzesObject;
    public bars Bars;
    public GameObject go_calf_gombok;
    public Button btn1;
    public Button btn2;
    public Animator anim_push1;
    public Animator anim_push2;
    private int levelNum;
    private int edzesNum = 9;
    private bool started;
    private bool enabledBars;
    private int time;
    private int reps;
    private bool down;
    private float addNumber = 0.04f;
    /// <summary>
    /// Not reset by Show, so the hints are hidden by press and hold only the first time this
    /// component is used.
    /// </summary>
    private bool elsoClick = true;

    void Start()
    {
    }

    void OnEnable()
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
                reps = 10;
                break;
            case 2:
                reps = 15;
                break;
            case 3:
                reps = 20;
                break;
            case 4:
                reps = 20;
                break;
            case 5:
                reps = 25;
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
                time = 50;
                break;
            case 3:
                time = 65;
                break;
            case 4:
                time = 55;
                break;
            case 5:
                time = 70;
                break;
        }

    }

    /// <summary>
    /// Only fills EdzesObject fields; setEdzesDatas applies them afterwards.
    /// </summary>
    public void Datas(int levelValue)
    {
        switch (levelValue)
        {
            case 1:
                EdzesObject.left_calf = 2;
                EdzesObject.right_calf = 2;
                EdzesObject.healtplus = -15;
                EdzesObject.moneyplus = EdzesObject.moneyPlusLVL1;
                break;
            case 2:
                EdzesObject.left_calf = 3;
                EdzesObject.right_calf = 3;
                EdzesObject.healtplus = -20;
                EdzesObject.moneyplus = EdzesObject.moneyPlusLVL2;
                break;
            case 3:
                EdzesObject.left_calf = 4;
                EdzesObject.right_calf = 4;
                EdzesObject.healtplus = -20;
                EdzesObject.moneyplus = EdzesObject.moneyPlusLVL3;
                break;
            case 4:
                EdzesObject.left_calf = 4;
                EdzesObject.right_calf = 4;
                EdzesObject.healtplus = -15;
                EdzesObject.moneyplus = EdzesObject.moneyPlusLVL4;
                break;
            case 5:
                EdzesObject.left_calf = 6;
                EdzesObject.right_calf = 6;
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
        // degrees about y and z.
        float atmenet2 = ((normalizedTime + EdzesObject.reps / 10) / 50);
        EdzesObject.FlyCamera.gameObject.transform.position = new Vector3(EdzesObject.FlyCamera.gameObject.transform.position.x, EdzesObject.FlyCamera.gameObject.transform.position.y, EdzesObject.FlyCamera.gameObject.transform.position.z - atmenet2);
        EdzesObject.FlyCamera.gameObject.transform.eulerAngles = new Vector3(EdzesObject.FlyCamera.gameObject.transform.eulerAngles.x, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.y + normalizedTime, EdzesObject.FlyCamera.gameObject.transform.eulerAngles.z + normalizedTime);

        if (!started)
        {
            if (EdzesObject.Counter.counterEnd)
            {
                // Clearing the flag makes this start block run once; btn1 stays locked until then,
                // which is what keeps push1 from acting early.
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
            if (EdzesObject.Timer() <= 0)
            {
                EdzesObject.endEdzes(false);
            }
            else if (normalizedTime >= 0 && down == true)
            {
                // Lowering continues while the value is at or above 0, so it can step just below 0
                // before the next branch sets it back to 0 and counts the rep.
                normalizedTime -= addNumber;
            }
            else if (normalizedTime <= 0 && down == true)
            {
                down = false;
                btn2.interactable = false;
                btn1.interactable = true;
                normalizedTime = 0;
                Bars.Rep();
            }

            // Called every frame after the start, so the pose follows both pressing and lowering.
            EdzesObject.Anim_NO_HUMAN.Play("anim_calf", 0, normalizedTime);

        }
    }

    public void push1()
    {
        // push1 does not stop at 0.5: 12 presses give 0.48, and the 13th gives 0.52, which
        // switches to btn2.
        normalizedTime += addNumber;
        EdzesObject.Camera_Shaking(0.03f, 0.1f);
        EdzesObject.PlayerObject.GameLogic.SFX.EdzesPuff();
        if (elsoClick)
        {
            anim_push1.gameObject.SetActive(false);
        }

        if (normalizedTime >= 0.5f)
        {
            EdzesObject.Camera_Shaking(0.15f, 0.7f);
            EdzesObject.PlayerObject.GameLogic.SFX.EdzesBoom2();
            btn1.interactable = false;
            btn2.interactable = true;
            if (elsoClick)
            {
                anim_push2.gameObject.SetActive(true);
            }
        }
    }

    public void Down2()
    {
        // Lowering starts only if there is progress to remove.
        if (normalizedTime > 0) down = true;
        if (elsoClick)
        {
            elsoClick = false;
            anim_push2.gameObject.SetActive(false);
        }
    }
    public void Up2()
    {
        // Releasing btn2 part-way keeps the current value; lowering resumes on the next Down2.
        if (normalizedTime > 0) down = false;
    }

    /// <summary>
    /// Locks both buttons until the countdown ends and shows only the first hint.
    /// </summary>
    public void Show(int levelValue)
    {
        normalizedTime = 0;
        levelNum = levelValue;
        started = false;
        enabledBars = false;
        go_calf_gombok.SetActive(true);
        btn1.interactable = false;
        btn2.interactable = false;
        anim_push1.gameObject.SetActive(true);
        anim_push2.gameObject.SetActive(false);
        EdzesObject.FlyCamera.setMountToCalf();
        Debug.Log("HUZO.Show");

        repDatas();
        timeDatas();
        EdzesObject.ShowEdzes(edzesNum, time, reps);
        EdzesObject.showSulyzoBiceps(levelNum); //sulyzok

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the button group, then applies this level's stats through Datas and setEdzesDatas
    /// before the rewards panel is activated.
    /// </summary>
    public void ShowRewards()
    {
        Debug.Log("FEKVO_END");
        go_calf_gombok.SetActive(false);
        EdzesObject.Rewards.EdzesNum = edzesNum;
        setDatas();
        EdzesObject.Rewards.gameObject.SetActive(true);
        gameObject.SetActive(false);
    }



}
