/*
 * Shows the end-of-workout results panel. Each time it is enabled it hides itself at zero scale
 * and picks a star animation and sound to start after short delays. It then redraws the muscle,
 * money, diamond and health gains from the edzes object, applying any active nutrition bonus to
 * those gains first. The edzes object owns the gain values: this class reads them and in places
 * changes them (allMuscles, healtplus, diamondplus, moneyplus). Closing saves through the edzes
 * object, reloads player XP, and then opens either the level-up screen or the level selector.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class rewards : MonoBehaviour {

    public playerObject PlayerObject;
    public edzes EdzesObject;
    public Animator AnimatorObject;
    public levelSelector LevelSelector;
    public level_up Level_Up;

    public GameObject go_star1;
    public GameObject go_star2;
    public GameObject go_star3;

    public Text txt_muscle;
    public Text txt_money;
    public Text txt_diamond;
    public Text txt_health;

    public GameObject go_nutrition1;
    public GameObject go_nutrition2;
    public GameObject go_nutrition3;
    public GameObject go_nutrition4;
    public GameObject go_nutrition5;

    public GameObject go_btn_ok;
    public GameObject go_btn_doubleRewards;

    /// <summary>
    /// Must be set before the panel is enabled. Values 0 to 3 pick a branch in showRewards; any
    /// other value shows no stars and starts no animation or sound.
    /// </summary>
    public int stars;

    float muscle;

    /// <summary>
    /// Workout number handed to the level selector on close; running.ShowRewards sets it to 10
    /// before enabling this panel.
    /// </summary>
    public int EdzesNum;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Unity calls this on every activation, so the rewards are rebuilt each time the panel is
    /// shown, for example when running sets the Rewards object active.
    /// </summary>
    void OnEnable()
    {
        showRewards();
    }

    void setMoney()
    {
        txt_money.text = "+ " + EdzesObject.moneyplus;
    }

    /// <summary>
    /// Waits two seconds, plays the named state from its start on layer 0, and only then re-enables
    /// the Animator that showRewards switched off. Until then the panel keeps the zero scale set in
    /// showRewards.
    /// </summary>
    IEnumerator DelayedAnimation(string animation)
    {
        yield return new WaitForSeconds(2f);
        AnimatorObject.Play(animation, 0, 0);

        AnimatorObject.enabled = true;
    }

    void showRewards()
    {
        this.gameObject.transform.localScale = new Vector3(0,0,0);

        // Fetched from this object on every showing, replacing any value assigned in the
        // inspector.
        AnimatorObject = GetComponent<Animator>();
        AnimatorObject.enabled = false; //alapból kikapcsolom majd késleltetetten bekapcsolom az animációt

        Debug.Log("stars:" + stars);

        go_star1.SetActive(false);
        go_star2.SetActive(false);
        go_star3.SetActive(false);

        // The level sound coroutines wait 1.1 s, so the sound plays before the 2 s animation
        // starts.
        switch (stars)
        {
            case 0:
                
                StartCoroutine(DelayedAnimation("reward_failed"));

                StartCoroutine(DelayedFailed());

                break;
            case 1:
                StartCoroutine(DelayedAnimation("reward_1_star"));
                StartCoroutine(DelayedCompleted());
                go_star1.SetActive(true);
                
                break;
            case 2:
                StartCoroutine(DelayedAnimation("reward_2_star"));
                StartCoroutine(DelayedCompleted());
                go_star1.SetActive(true);
                go_star2.SetActive(true);
                
                break;
            case 3:
                StartCoroutine(DelayedAnimation("reward_3_star"));
                StartCoroutine(DelayedCompleted());
                // Only the three-star branch turns the star particles on; nothing in this class
                // turns them off again.
                EdzesObject.go_particle_STARS.gameObject.SetActive(true);
                go_star1.SetActive(true);
                go_star2.SetActive(true);
                go_star3.SetActive(true);
                
                break;
        }

        // Runs before the texts are built, so the sums read from allMuscles below use whatever
        // setMuscleDatas leaves there.
        EdzesObject.setMuscleDatas();

        setMuscle();
        // Nutrition runs between the two setMuscle calls. The second call redraws the muscle total
        // with the bonus added to allMuscles, and setHealth shows a healtplus that nutrition 4 may
        // have halved.
        setNutrition(-1);
        setMuscle();
        setMoney();
        setDiamond();
        setHealth();

        

        // When the double-rewards button is shown, OK moves left to x -42 to sit beside it;
        // otherwise OK is centred at x 48.
        if (Advertisement.IsReady())
        {
            go_btn_doubleRewards.SetActive(true);
            go_btn_ok.transform.localPosition = new Vector3(-42f, -224, 0);
        }
        else
        {
            go_btn_doubleRewards.SetActive(false);
            setOkButtonKozep();
        }

    }

    IEnumerator DelayedFailed()
    {
        yield return new WaitForSeconds(1.1f);

        EdzesObject.PlayerObject.GameLogic.SFX.LevelFailed();
    }

    IEnumerator DelayedCompleted()
    {
        yield return new WaitForSeconds(1.1f);

        EdzesObject.PlayerObject.GameLogic.SFX.LevelCompleted();
    }
    void setOkButtonKozep()
    {
        go_btn_ok.transform.localPosition = new Vector3(48f, -224, 0);
    }
    /// <summary>
    /// Saves through the edzes object before any UI is torn down. Workouts 3 and 6 also reset
    /// animator layers 1 and 2 to zero weight.
    /// </summary>
    public void closeRewards()
    {
        EdzesObject.saveDatas();

        if (EdzesObject.EdzesNum == 3 || EdzesObject.EdzesNum == 6)
        {
            EdzesObject.Anim_NO_HUMAN.SetLayerWeight(1, 0);
            EdzesObject.Anim_NO_HUMAN.SetLayerWeight(2, 0);
            Debug.Log("LAYER WEIGHTS 0");
        }


        this.gameObject.SetActive(false);
        player.isEnterOnObject = false;
        go_star1.SetActive(false);
        go_star2.SetActive(false);
        go_star3.SetActive(false);
        EdzesObject.showAllSulyzo();

        PlayerObject.Player.load_Xp();
        // The flag is cleared before showing the level-up screen so the next close does not show
        // it again; otherwise control goes straight to the level selector.
        if (PlayerObject.level_up)
        {
            PlayerObject.level_up = false;
            Level_Up.Show_Level_Up();
        }
        else
        {
            showLevelSelector();
        }
    }

    /// <summary>
    /// Opens the selector for this panel's EdzesNum, restores the HUD and mounts the fly camera
    /// back on the player.
    /// </summary>
    public void showLevelSelector()
    {
        LevelSelector.showLevelSelector(EdzesNum);

        EdzesObject.go_HUD.SetActive(true);
        EdzesObject.FlyCamera.setMountToPalyer();
    }

    /// <summary>
    /// Sums the first 17 entries of allMuscles, so the array needs at least 17. The text shows the
    /// sum times ten, rounded: 1.26 gives "+ 13", -0.34 gives "-3" (the minus comes from the number
    /// itself) and 0 gives "+ 0".
    /// </summary>
    public void setMuscle()
    {
        muscle = 0;

        

        muscle += EdzesObject.allMuscles[0] + EdzesObject.allMuscles[1] + EdzesObject.allMuscles[2] + EdzesObject.allMuscles[3] + EdzesObject.allMuscles[4] + EdzesObject.allMuscles[5] + EdzesObject.allMuscles[6] + EdzesObject.allMuscles[7] + EdzesObject.allMuscles[8] + EdzesObject.allMuscles[9] + EdzesObject.allMuscles[10] + EdzesObject.allMuscles[11] + EdzesObject.allMuscles[12] + EdzesObject.allMuscles[13] + EdzesObject.allMuscles[14] + EdzesObject.allMuscles[15] + EdzesObject.allMuscles[16] ;

        if (muscle < 0)
        {
            txt_muscle.text = "" + Mathf.RoundToInt(muscle * 10);
        }
        else
        {
            txt_muscle.text = "+ " + Mathf.RoundToInt(muscle * 10);
        }
    }

    /// <summary>
    /// Shown without a "+" prefix, so a health change of -20 reads "-20".
    /// </summary>
    void setHealth()
    {
        txt_health.text = "" + (EdzesObject.healtplus);
    }

    /// <summary>
    /// Three stars overwrite diamondplus on the edzes object with 1; with fewer stars the existing
    /// value is shown unchanged.
    /// </summary>
    public void setDiamond()
    {
        if (stars == 3)
        {
            EdzesObject.diamondplus = 1;
        }
        txt_diamond.text = "+ " + EdzesObject.diamondplus;
    }

    /// <summary>
    /// Clears all five icons, then acts only when nutrition_value is positive. nutrition_number 1
    /// to 5 shows its icon and applies its effect; any other number does neither. In both cases
    /// SaveNutrition is still called with that number and -1.
    /// </summary>
    void setNutrition(int minusValue)
    {
        go_nutrition1.SetActive(false);
        go_nutrition2.SetActive(false);
        go_nutrition3.SetActive(false);
        go_nutrition4.SetActive(false);
        go_nutrition5.SetActive(false);

        Debug.Log("NUTRITIOOOOOOOOOON: " + PlayerObject.Player.nutrition_value);

        if (PlayerObject.Player.nutrition_value > 0)
        {
            Debug.Log("NUTRI = " + PlayerObject.Player.nutrition_number);
            switch (PlayerObject.Player.nutrition_number)
            {
                case 1:

                    Debug.Log("SETNUTRI_1");

                    go_nutrition1.SetActive(true);
                    setNutritionData1();

                    break;

                case 2:

                    Debug.Log("SETNUTRI_2");

                    go_nutrition2.SetActive(true);
                    setNutritionData2();

                    break;

                case 3:

                    Debug.Log("SETNUTRI_3");

                    go_nutrition3.SetActive(true);
                    setNutritionData3();

                    break;

                case 4:

                    Debug.Log("SETNUTRI_4");

                    go_nutrition4.SetActive(true);
                    setNutritionData4();

                    break;

                case 5:

                    Debug.Log("SETNUTRI_5");

                    go_nutrition5.SetActive(true);
                    setNutritionData5();

                    break;
            }

            PlayerObject.Player.SaveNutrition(PlayerObject.Player.nutrition_number, -1);
        }

    }

    /// <summary>
    /// Adds 0.2 only to positive entries; zero and negative ones are untouched. For example {0.3,
    /// -0.3, 0} becomes {0.5, -0.3, 0}, raising the shown total by 2.
    /// </summary>
    void setNutritionData1()
    {
        for (int i = 0; i < EdzesObject.allMuscles.Length; i++)
        {
            if (EdzesObject.allMuscles[i] > 0)
            {
                EdzesObject.allMuscles[i] += 0.2f;
            }
        }
    }
    /// <summary>
    /// Same rule as nutrition 1 with 0.5: a single positive entry of 0.3 becomes 0.8, and the shown
    /// total rises by 5.
    /// </summary>
    void setNutritionData2()
    {
        for (int i = 0; i < EdzesObject.allMuscles.Length; i++)
        {
            if (EdzesObject.allMuscles[i] > 0)
            {
                EdzesObject.allMuscles[i] += 0.5f;
            }
        }
    }
    /// <summary>
    /// Adds 0.1 to every entry, negatives included (-0.3 becomes -0.2). With 17 entries the total
    /// rises by 1.7, shown as 17 more.
    /// </summary>
    void setNutritionData3()
    {
        for (int i = 0; i < EdzesObject.allMuscles.Length; i++)
        {
            EdzesObject.allMuscles[i] += 0.1f;
        }
    }
    /// <summary>
    /// Halves the health change, rounding to the nearest integer. -20 becomes -10; -5 gives -2.5,
    /// which Mathf.Round takes to -2 (halves go to even). The text is then refreshed.
    /// </summary>
    void setNutritionData4()
    {
        EdzesObject.healtplus = (int)Mathf.Round(EdzesObject.healtplus / 2f);
        setHealth();
    }
    /// <summary>
    /// Adds 0.5 to every entry. With 17 entries the total rises by 8.5, shown as 85 more.
    /// </summary>
    void setNutritionData5()
    {
        for (int i = 0; i < EdzesObject.allMuscles.Length; i++)
        {
            EdzesObject.allMuscles[i] += 0.5f;
        }
    }

    /// <summary>
    /// Doubles moneyplus on the edzes object and hides the button, so the doubling can be applied
    /// only once per showing.
    /// </summary>
    public void doubleRewards()
    {
        EdzesObject.moneyplus *= 2;

        setMoney();

        go_btn_doubleRewards.SetActive(false);
        setOkButtonKozep();
    }

    public void PlayVideo()
    {
    }

    /// <summary>
    /// Star sound played through the shared SFX object reached via the edzes object's player.
    /// </summary>
    public void PlayCsillagHang()
    {
        EdzesObject.PlayerObject.GameLogic.SFX.EdzesCsillag();
    }

    public void PlayFelugrohang()
    {
        EdzesObject.PlayerObject.GameLogic.SFX.EdzesFelugro();
    }
}
