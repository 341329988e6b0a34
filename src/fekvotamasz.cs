/*
 * Runs one tapped exercise round on EdzesObject. Show resets state, picks the level's time limit
 * and passes edzesNum 1, that time and 10 to ShowEdzes. Update waits for Counter.counterEnd, then
 * unlocks the button. Each Push adds 0.08 to normalizedTime and starts a short blend that scrubs
 * "anim_fekvo". Update turns a full normalizedTime into Bars.Rep() and a reset, or ends the round
 * through endEdzes(false) once Timer() is zero or below. ShowRewards writes the level's values and
 * the new rep total, then switches to the Rewards object.
 */
using UnityEngine;
using UnityEngine.UI;

public class fekvotamasz : MonoBehaviour {

	public edzes EdzesObject;
    public bars Bars;

    public GameObject go_fekvo_gombok;
	public Button go_fekvo_button;
    
    private int levelNum;
    private int edzesNum = 1;
	private float normalizedTime;
	/// <summary>
	/// Progress per push: 13 pushes take normalizedTime from 0 to 1.04, the first value at or above
	/// 1, so one rep costs 13 taps.
	/// </summary>
	private float addNumber = 0.08f;
	private bool started;
	private bool enabledBars;
	private int time;
    private float t;
    private float atmenet;
    private bool nyom;
    
    void Start () {

    }

    void OnEnable()
    {       
    }

	void timeDatas()
	{
		switch (levelNum)
		{
		case 1: time = 25; break;
		case 2: time = 22; break;
		case 3: time = 20; break;
		case 4: time = 18; break;
		case 5: time = 15; break;
		}
	}

	public void Datas(int levelValue)
	{
		switch (levelValue)
		{
		case 1: EdzesObject.chest = 1; EdzesObject.healtplus = -15; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL1; break;
		case 2: EdzesObject.chest = 2; EdzesObject.healtplus = -15; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL2; break;
		case 3: EdzesObject.chest = 3; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL3; break;
		case 4: EdzesObject.chest = 4; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL4; break;
		case 5: EdzesObject.chest = 6; EdzesObject.healtplus = -20; EdzesObject.moneyplus = EdzesObject.moneyPlusLVL5; break;
		}
	}
	
	void setDatas()
	{
		// Datas runs first so chest, healtplus and moneyplus are filled before setEdzesDatas is
		// called; set_edzes_fekvotamasz receives the player's current fekvotamasz plus
		// EdzesObject.reps.
		Datas(levelNum);

        int repValue = EdzesObject.PlayerObject.Player.fekvotamasz + EdzesObject.reps;
        EdzesObject.PlayerObject.Player.set_edzes_fekvotamasz(repValue);

        EdzesObject.setEdzesDatas();
	}

	void Update()
	{
        // Camera drift runs every frame, even before the counter ends: normalizedTime 0.5 with
        // reps/10 of 2 moves the camera (0.5+2)/50 = 0.05 back on z, and normalizedTime is added
        // in degrees to the y and z angles.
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

                go_fekvo_button.interactable = true;

                started = true;
				enabledBars = true;
			}
		}
		else
		{
			// The timer check comes first, so an expired round ends even mid-rep; a finished rep
			// takes priority over the blend on that frame.
			if (EdzesObject.Timer() <= 0)
			{
                Debug.Log("ENDEDZES " + EdzesObject.Timer().ToString());
                EdzesObject.endEdzes(false);
            }
            else if (normalizedTime >= 1)
            {
                Bars.Rep();
                normalizedTime = 0;
            }
            else if (nyom)
            {
                Debug.Log("NYOM");
                // Mathf.Lerp clamps t to 0..1, so the pose moves from the pre-push position to the
                // current one; t grows by deltaTime/0.2 and reaches 1 after 0.2 seconds.
                atmenet = Mathf.Lerp(normalizedTime - addNumber, normalizedTime, t);
                EdzesObject.Anim_NO_HUMAN.Play("anim_fekvo", 0, atmenet);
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

    public void Push()
    {
        if (started)
        {
            EdzesObject.Camera_Shaking(0.03f, 0.1f);
            EdzesObject.PlayerObject.GameLogic.SFX.EdzesPuff();
            EdzesObject.Camera_Shake.shakeAmount = 0.05f;
            EdzesObject.Camera_Shake.shake = 0.3f;
            nyom = true;     
            t = 0;
            normalizedTime += addNumber;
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
		levelNum = levelValue;
		started = false;
		enabledBars = false;

        EdzesObject.FlyCamera.setMountToFekvo();

        timeDatas();
		EdzesObject.ShowEdzes(edzesNum, time, 10);

		go_fekvo_gombok.SetActive(true);
		go_fekvo_button.interactable = false;

		EdzesObject.hideAllSulyzo();
		gameObject.SetActive(true);
	}

	public void ShowRewards()
	{
		Debug.Log("FEKVO_END");

		EdzesObject.Rewards.EdzesNum = edzesNum;
		go_fekvo_gombok.SetActive(false);

		setDatas();
		EdzesObject.Rewards.gameObject.SetActive(true);

		gameObject.SetActive(false);
	}


}
