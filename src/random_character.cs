/*
 * Gives a character a random look: blend-shape weights, skin, hair and accessory colours, and one
 * active object from each clothing group. It can also start an exercise animation with matching
 * weight objects. Start does the setup by itself only when csak_setal is true, and
 * createRandomCharacter repeats it on demand and then picks an animation from animNum. StartDatas
 * builds the palettes and object groups, setRandomCharacter rolls indices into fields, and the
 * Load methods read those fields, so StartDatas must run first. The show methods only switch
 * weight objects on, so hideAllSulyzo runs before them to clear what an earlier call left visible.
 */
using UnityEngine;

public class random_character : MonoBehaviour
{
    /// <summary>
    /// Gets the integer "AnimEdzesNum" and the Play calls in createRandomCharacter; it must be
    /// assigned before that method is called.
    /// </summary>
    public Animator random_character_animator;

    /// <summary>
    /// Body mesh whose blend shapes 0 to 20 get the muscle weight and whose material slots get the
    /// skin, hair and kiegColors colours.
    /// </summary>
    public SkinnedMeshRenderer skinnedMeshRenderer;

    /// <summary>
    /// Inspector slots that StartDatas copies into the groups below; every slot must be filled,
    /// because each Load method calls SetActive on every entry of its group.
    /// </summary>
    public GameObject hair1;
    public GameObject hair2;
    public GameObject hair3;
    public GameObject hair4;
    public GameObject hair5;
    public GameObject hair6;
    public GameObject hair7;
    public GameObject hair8;
    public GameObject hair9;

    public GameObject facialHair1;
    public GameObject facialHair2;
    public GameObject facialHair3;
    public GameObject facialHair4;
    public GameObject facialHair5;
    public GameObject facialHair6;

    public GameObject hat1;
    public GameObject hat2;
    public GameObject hat3;
    public GameObject hat4;
    public GameObject hat5;

    public GameObject pant1;
    public GameObject pant2;
    public GameObject pant3;
    public GameObject pant4;

    public GameObject shoe1Left;
    public GameObject shoe1Right;
    public GameObject shoe2Left;
    public GameObject shoe2Right;
    public GameObject shoe3Left;
    public GameObject shoe3Right;
    public GameObject shoe4Left;
    public GameObject shoe4Right;
    public GameObject shoe5Left;
    public GameObject shoe5Right;

    public GameObject sunglass1;
    public GameObject sunglass2;
    public GameObject sunglass3;
    public GameObject sunglass4;
    public GameObject sunglass5;

    /// <summary>
    /// Groups built in StartDatas, so each is null until StartDatas has run.
    /// </summary>
    GameObject[] hairs;
    GameObject[] facialHairs;
    GameObject[] hats;
    GameObject[] pants;
    /// <summary>
    /// Jagged array of shoe pairs: each inner array holds the left object at index 0 and the right
    /// at index 1.
    /// </summary>
    GameObject[][] shoes;
    GameObject[] shoe1;
    GameObject[] shoe2;
    GameObject[] shoe3;
    GameObject[] shoe4;
    GameObject[] shoe5;
    GameObject[] sunglasses;

    /// <summary>
    /// Palettes that the random colour indices below point into.
    /// </summary>
    Color[] skinColors;
    Color[] hairColors;
    Color[] kiegColors;

    /// <summary>
    /// Blend-shape weight, and the value the show methods compare against 60 to choose the largest
    /// weight object.
    /// </summary>
    int random_muscle;

    /// <summary>
    /// Rolled indices that setRandomCharacter stores and the Load methods read, so they are kept as
    /// fields rather than passed in.
    /// </summary>
    int random_skinColor;
    int random_hairColor;

    /// <summary>
    /// The pant, shoe and hat colour pairs are copied from these two, so every accessory shares one
    /// colour pair.
    /// </summary>
    int random_sunglass;
    int random_sunglassColor;
    int random_sunglassColor2;

    int random_pant;
    int random_pantColor;
    int random_pantColor2;

    int random_shoe;
    int random_shoeColor;
    int random_shoeColor2;

    int random_hat;
    int random_hatColor;
    int random_hatColor2;

    int random_hair;
    int random_facialHair;


    /// <summary>
    /// Chooses the animation in createRandomCharacter: 1 to 9 each start a state, and any other
    /// value only sets the animator integer.
    /// </summary>
    public int animNum = 0;

    /// <summary>
    /// When false, Start does nothing and the look stays as it is until createRandomCharacter is
    /// called.
    /// </summary>
    public bool csak_setal = true;

    /// <summary>
    /// Four sets of weight objects (paired _L/_R, triceps, mell, comb); each set has a base object
    /// plus S, L and XL pieces that the show methods add.
    /// </summary>
    public GameObject go_sulyzo_L;
    public GameObject go_sulyzo_S_L;
    public GameObject go_sulyzo_L_L;
    public GameObject go_sulyzo_XL_L;

    public GameObject go_sulyzo_R;
    public GameObject go_sulyzo_S_R;
    public GameObject go_sulyzo_L_R;
    public GameObject go_sulyzo_XL_R;

    //triceps
    public GameObject go_sulyzo_triceps;
    public GameObject go_sulyzo_S_triceps;
    public GameObject go_sulyzo_L_triceps;
    public GameObject go_sulyzo_XL_triceps;

    //mell
    public GameObject go_sulyzo_mell;
    public GameObject go_sulyzo_S_mell;
    public GameObject go_sulyzo_L_mell;
    public GameObject go_sulyzo_XL_mell;

    //fel és kicsit ránk
    public GameObject go_sulyzo_comb;
    public GameObject go_sulyzo_S_comb;
    public GameObject go_sulyzo_L_comb;
    public GameObject go_sulyzo_XL_comb;


  
  
    // Start is called before the first frame update
    void Start()
    {
        // Hides the weight objects after the look is set, so a character that only walks shows
        // none.
        if(csak_setal)
        {
            StartDatas();
            setRandomCharacter();
            hideAllSulyzo();
        }
 
    }

    /// <summary>
    /// Builds the palettes and groups from the current inspector fields; running it again rebuilds
    /// them and picks up any reassigned slots.
    /// </summary>
    private void StartDatas()
    {
        skinColors = new Color[] { new Color(0.9137255f, 0.7176471f, 0.5411765f), new Color(0.77254903f, 0.5176471f, 0.36078432f), new Color(0.54509807f, 0.37254903f, 0.2784314f), new Color(0.29411766f, 0.22352941f, 0.19607843f) };

        hairColors = new Color[] { Color.gray, new Color(0.9529412f, 0.78431374f, 0.37254903f), new Color(0.7176471f, 0.5529412f, 0.3647059f), new Color(0.49803922f, 0.3019608f, 0.17254902f), new Color(0.41568628f, 0.23529412f, 0.14509805f), new Color(0.95686275f, 0.31764707f, 0.0627451f), new Color(0.12156863f, 0.12156863f, 0.12156863f), new Color(0.5372549f, 0f, 0.9411765f), new Color(1f, 1f, 1f), new Color(1f, 1f, 0f), new Color(0f, 1f, 0f), new Color(0f, 0f, 1f), new Color(1f, 0f, 0f) };

        kiegColors = new Color[] { Color.gray, new Color(0f, 0f, 0f), new Color(1f, 1f, 1f), new Color(1f, 0f, 0f), new Color(0f, 0f, 1f), new Color(0f, 1f, 0f), new Color(1f, 1f, 0f), new Color(0f, 0.91764706f, 1f), new Color(1f, 0f, 1f) };

        // The order here fixes the index that each random roll and each Load method refers to.
        hairs = new GameObject[] { hair1, hair2, hair3, hair4, hair5, hair6, hair7, hair8, hair9 };

        facialHairs = new GameObject[] { facialHair1, facialHair2, facialHair3, facialHair4, facialHair5, facialHair6 };

        hats = new GameObject[] { hat1, hat2, hat3, hat4, hat5 };

        pants = new GameObject[] { pant1, pant2, pant3, pant4 };

        shoe1 = new GameObject[] { shoe1Left, shoe1Right };
        shoe2 = new GameObject[] { shoe2Left, shoe2Right };
        shoe3 = new GameObject[] { shoe3Left, shoe3Right };
        shoe4 = new GameObject[] { shoe4Left, shoe4Right };
        shoe5 = new GameObject[] { shoe5Left, shoe5Right };
        // Index i here is shoe pair i + 1; LoadShoe uses this outer index.
        shoes = new GameObject[][] { shoe1, shoe2, shoe3, shoe4, shoe5 };

        sunglasses = new GameObject[] { sunglass1, sunglass2, sunglass3, sunglass4, sunglass5 };
    }
    /// <summary>
    /// Rolls every index, then applies them to the mesh and the objects; the arrays from StartDatas
    /// must already exist.
    /// </summary>
    private void setRandomCharacter()
    {
        // Unity's integer Random.Range excludes the upper bound, so the weight is 15 to 84.
        random_muscle = Random.Range(15, 85);

        random_skinColor = Random.Range(0, skinColors.Length);
        // Gives an index from 1 to 6.
        random_hairColor = Random.Range(1, 7);

        // A coin flip of 0 or 1; on 1 a sunglass from 1 to 4 is picked, otherwise slot 0 is the
        // one LoadSunglass shows.
        int true_sunglass = Random.Range(0, 2);
        if (true_sunglass == 1)
        {
            random_sunglass = Random.Range(1, sunglasses.Length);
        }
        else
        {
            random_sunglass = 0;
        }


        // Both indices run from 1 to 8, so kiegColors[0] is never chosen here.
        random_sunglassColor = Random.Range(1, kiegColors.Length);
        random_sunglassColor2 = Random.Range(1, kiegColors.Length);

        random_pant = Random.Range(0, pants.Length);
        random_pantColor = random_sunglassColor;
        random_pantColor2 = random_sunglassColor2;

        // Gives 1 to 4, so the outer index 0 (pair shoe1) is not picked.
        random_shoe = Random.Range(1, shoes.Length);
        random_shoeColor = random_sunglassColor;
        random_shoeColor2 = random_sunglassColor2;

        int true_hat = Random.Range(0, 2);
        if (true_hat == 1)
        {
            // hats.Length is 5, so this gives 1 to 3.
            random_hat = Random.Range(1, hats.Length - 1); //csak a hajabszál
        }
        else
        {
            random_hat = 0; 
        }

        random_hatColor = random_sunglassColor;
        random_hatColor2 = random_sunglassColor2;


        // Hair style is rolled even when a hat is chosen; LoadHair then overrides it with slot 1.
        random_hair = Random.Range(0, hairs.Length);

        int true_facialHair = Random.Range(0, 2);
        if (true_facialHair == 1)
        {
            // Gives 1 to 5; without facial hair, slot 0 is the one shown.
            random_facialHair = Random.Range(1, facialHairs.Length);
        }
        else
        {
            random_facialHair = 0;
        }
       

        // All blend shapes share the single muscle value, so the whole body scales together, e.g.
        // 42 sets every one of shapes 0 to 20 to 42.
        skinnedMeshRenderer.SetBlendShapeWeight(0, random_muscle); //alapértelmezett dao

        skinnedMeshRenderer.SetBlendShapeWeight(1, random_muscle); // Fogsor 
        skinnedMeshRenderer.SetBlendShapeWeight(2, random_muscle); // arcizmok
        skinnedMeshRenderer.SetBlendShapeWeight(3, random_muscle); // trapezoid
        skinnedMeshRenderer.SetBlendShapeWeight(4, random_muscle); // comb
        skinnedMeshRenderer.SetBlendShapeWeight(5, random_muscle); // lábak 
        skinnedMeshRenderer.SetBlendShapeWeight(6, random_muscle); // biceps triceps
        skinnedMeshRenderer.SetBlendShapeWeight(7, random_muscle); // comb lábak
        skinnedMeshRenderer.SetBlendShapeWeight(8, random_muscle); // trapéz 2
        skinnedMeshRenderer.SetBlendShapeWeight(9, random_muscle); // biceps triceps váll 
        skinnedMeshRenderer.SetBlendShapeWeight(10, random_muscle); // trapéz láb
        skinnedMeshRenderer.SetBlendShapeWeight(11, random_muscle); // trapéz 6
        skinnedMeshRenderer.SetBlendShapeWeight(12, random_muscle); // mell
        skinnedMeshRenderer.SetBlendShapeWeight(13, random_muscle); // nyak
        skinnedMeshRenderer.SetBlendShapeWeight(14, random_muscle); // nyak
        skinnedMeshRenderer.SetBlendShapeWeight(15, random_muscle); // trapéz 2
        skinnedMeshRenderer.SetBlendShapeWeight(16, random_muscle); // biceps,triceps,váll
        skinnedMeshRenderer.SetBlendShapeWeight(17, random_muscle); // trapéz 4
        skinnedMeshRenderer.SetBlendShapeWeight(17, random_muscle); // comb láb
        skinnedMeshRenderer.SetBlendShapeWeight(18, random_muscle); // láb, trapéz ,6
        skinnedMeshRenderer.SetBlendShapeWeight(19, random_muscle); // bicep, triceps
        skinnedMeshRenderer.SetBlendShapeWeight(20, random_muscle); // dolgok, láb, trapéz 2





        // Reading Renderer.materials gives this renderer its own material instances, so
        // recolouring here leaves other renderers that share the asset alone. Slots 0, 4 and 5
        // take skin colour, and slot 2 is left as it is.
        skinnedMeshRenderer.GetComponent<Renderer>().materials[0].color = skinColors[random_skinColor];
        skinnedMeshRenderer.GetComponent<Renderer>().materials[1].color = hairColors[random_hairColor];
        skinnedMeshRenderer.GetComponent<Renderer>().materials[3].color = kiegColors[random_sunglassColor2];
        skinnedMeshRenderer.GetComponent<Renderer>().materials[4].color = skinColors[random_skinColor];
        skinnedMeshRenderer.GetComponent<Renderer>().materials[5].color = skinColors[random_skinColor];

        // LoadHair reads the random_hat field, not the hat object, so these calls do not depend on
        // each other's order.
        LoadHat(random_hat);
        LoadHair(random_hair);
        LoadFacialHair(random_facialHair);
        LoadShoe(random_shoe);
        LoadPants(random_pant);
        LoadSunglass(random_sunglass);

        Debug.Log("BALLÍTVA");

    }

    /// <summary>
    /// Public entry that re-rolls the whole look, clears all weight objects and starts the
    /// animation chosen by animNum.
    /// </summary>
    public void createRandomCharacter()
    {
        StartDatas();
        setRandomCharacter();
        hideAllSulyzo();

        // The integer is set before Play, so the animator's transitions see the new value even
        // when no case below matches.
        random_character_animator.SetInteger("AnimEdzesNum", animNum);
        // Cases 1, 2 and 4 only play a state; the others also show weight objects through their
        // helper methods. Play starts each state on layer 0 at normalised time 0, so it restarts
        // from its first frame.
        switch (animNum)
        {
            case 1:
                random_character_animator.Play("anim_fekvo_random", 0 , 0);
                break;
            case 2:
                //huzo
                random_character_animator.Play("anim_huzo_random", 0, 0);
                break;
            case 3:
                biceps_random();
                break;
            case 4:
                //abs
                random_character_animator.Play("anim_abs_random", 0, 0);
                break;
            case 5:
                mell_random();
                break;
            case 6:
                vall_random();
                break;
            case 7:
                triceps_random();
                break;
            case 8:
                comb_random();
                break;
            case 9:
                calf_random();
                break;

        }

        // Speed is reset to 1 here, whatever value it had before this call.
        random_character_animator.speed = 1;
        
    }

    /// <summary>
    /// Shows both hands' base and S pieces and the L pieces. XL is added when random_muscle is 60
    /// or more, e.g. 72 shows S, L and XL, while 45 shows only S and L.
    /// </summary>
    void showEgykezes() //biceps,váll,calf
    {
        go_sulyzo_L.SetActive(true);
        go_sulyzo_R.SetActive(true);

        go_sulyzo_S_L.SetActive(true);
        go_sulyzo_S_R.SetActive(true);

        if (random_muscle < 60)
        {
            go_sulyzo_L_L.SetActive(true);
            go_sulyzo_L_R.SetActive(true);
        }
        else
        {
            go_sulyzo_L_L.SetActive(true);
            go_sulyzo_L_R.SetActive(true);

            go_sulyzo_XL_L.SetActive(true);
            go_sulyzo_XL_R.SetActive(true);
        }
    }

    /// <summary>
    /// Same as showEgykezes but for the left hand only; it uses the _L objects, not the triceps
    /// set.
    /// </summary>
    void showEgykezes_triceps()
    {
        Debug.Log("muscle: " + random_muscle);
        go_sulyzo_L.SetActive(true);

        go_sulyzo_S_L.SetActive(true);

        if (random_muscle < 60)
        {
            go_sulyzo_L_L.SetActive(true);
        }
        else
        {
            go_sulyzo_L_L.SetActive(true);
            go_sulyzo_XL_L.SetActive(true);
        }
    }

    /// <summary>
    /// Same size rule on the comb set: S and L always, XL from 60 upward.
    /// </summary>
    void showComb_sulyzo()
    {
        go_sulyzo_comb.SetActive(true);

        go_sulyzo_S_comb.SetActive(true);

        if (random_muscle < 60)
        {
            go_sulyzo_L_comb.SetActive(true);
        }
        else
        {
            go_sulyzo_L_comb.SetActive(true);
            go_sulyzo_XL_comb.SetActive(true);
        }
    }

    void showMell_sulyzo()
    {
        go_sulyzo_mell.SetActive(true);

        go_sulyzo_S_mell.SetActive(true);

        if (random_muscle < 60)
        {
            go_sulyzo_L_mell.SetActive(true);
        }
        else
        {
            go_sulyzo_L_mell.SetActive(true);
            go_sulyzo_XL_mell.SetActive(true);
        }
    }
    /// <summary>
    /// The four helpers below play their state and then call showEgykezes, or showEgykezes_triceps
    /// for triceps.
    /// </summary>
    void biceps_random()
    {
        random_character_animator.Play("anim_biceps_random", 0, 0);

        showEgykezes();
    }

    void vall_random()
    {
        random_character_animator.Play("anim_vall_random", 0, 0);

        showEgykezes();
    }

    void calf_random()
    {
        random_character_animator.Play("anim_calf_random", 0, 0);

        showEgykezes();
    }
    void triceps_random()
    {
        random_character_animator.Play("anim_triceps_random", 0, 0);

        showEgykezes_triceps();
    }
    void comb_random()
    {
        random_character_animator.Play("anim_comb_random", 0, 0);
        showComb_sulyzo();
    }

    void mell_random()
    {
        random_character_animator.Play("anim_chest_random", 0, 0);
        showMell_sulyzo();
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// Hides every hair, then shows either the rolled style or, when any hat is on, slot 1
    /// regardless of the roll.
    /// </summary>
    private void LoadHair(int activeHair)
    {
        for (int i = 0; i < hairs.Length; i++)
        {
            hairs[i].SetActive(false);
        }

        // random_hat 0 means the coin flip in setRandomCharacter gave no hat.
        if(random_hat == 0)
        {
            hairs[activeHair].SetActive(true);
        }
        else
        {
            // activeHair is overwritten so that the colour below goes to the slot that is actually
            // visible.
            hairs[1].SetActive(true); //teszek rá hajat
            activeHair = 1;         
        }
        

        hairs[activeHair].GetComponent<Renderer>().materials[0].color = hairColors[random_hairColor];
        if(random_hat >= 1)
        {
            hairs[1].GetComponent<Renderer>().materials[0].color = hairColors[random_hairColor];
        }
        
    }

    /// <summary>
    /// Shows exactly one facial-hair slot, coloured from the same hair colour as the head hair.
    /// </summary>
    private void LoadFacialHair(int actriveFacialHair)
    {
        for (int i = 0; i < facialHairs.Length; i++)
        {
            facialHairs[i].SetActive(false);
        }

        facialHairs[actriveFacialHair].SetActive(true);
        facialHairs[actriveFacialHair].GetComponent<Renderer>().materials[0].color = hairColors[random_hairColor];
    }

    /// <summary>
    /// Hides every hat and shows the rolled one, so slot 0 is visible when no hat was picked.
    /// </summary>
    private void LoadHat(int actriveHat)
    {
        for (int i = 0; i < hats.Length; i++)
        {
            hats[i].SetActive(false);
        }

        hats[actriveHat].SetActive(true);
        // Material slot 1 takes the first colour of the pair and slot 0 takes the second; the
        // pants and shoes use the same mapping.
        hats[actriveHat].GetComponent<Renderer>().materials[1].color = kiegColors[random_hatColor];
        hats[actriveHat].GetComponent<Renderer>().materials[0].color = kiegColors[random_hatColor2];

    }
    /// <summary>
    /// Both shoes of the chosen pair get identical colours.
    /// </summary>
    private void LoadShoe(int actriveShoe)
    {
        // Every pair is hidden first, so only one pair stays visible after a re-roll.
        for (int i = 0; i < shoes.Length; i++)
        {
            shoes[i][0].SetActive(false);
            shoes[i][1].SetActive(false);
        }

        shoes[actriveShoe][0].SetActive(true);
        shoes[actriveShoe][1].SetActive(true);

        shoes[actriveShoe][0].GetComponent<Renderer>().materials[1].color = kiegColors[random_shoeColor];
        shoes[actriveShoe][1].GetComponent<Renderer>().materials[1].color = kiegColors[random_shoeColor];

        shoes[actriveShoe][0].GetComponent<Renderer>().materials[0].color = kiegColors[random_shoeColor2];
        shoes[actriveShoe][1].GetComponent<Renderer>().materials[0].color = kiegColors[random_shoeColor2];
    }

    /// <summary>
    /// Shows one pant slot, coloured from the shared accessory pair.
    /// </summary>
    private void LoadPants(int actrivePant)
    {
        for (int i = 0; i < pants.Length; i++)
        {
            pants[i].SetActive(false);
        }

        pants[actrivePant].SetActive(true);
        pants[actrivePant].GetComponent<Renderer>().materials[1].color = kiegColors[random_pantColor];
        pants[actrivePant].GetComponent<Renderer>().materials[0].color = kiegColors[random_pantColor2];

    }

    /// <summary>
    /// Slot 0 is shown when the coin flip gave no sunglasses.
    /// </summary>
    private void LoadSunglass(int activeSunglass)
    {
        for (int i = 0; i < sunglasses.Length; i++)
        {
            sunglasses[i].SetActive(false);
        }

        sunglasses[activeSunglass].SetActive(true);
        // Material slot 1 always gets kiegColors[1], and only slot 0 follows the random colour.
        sunglasses[activeSunglass].GetComponent<Renderer>().materials[1].color = kiegColors[1];
        sunglasses[activeSunglass].GetComponent<Renderer>().materials[0].color = kiegColors[random_sunglassColor2];

    }


    /// <summary>
    /// Switches off every piece of all four weight sets, so a later show call starts from nothing
    /// visible.
    /// </summary>
    public void hideAllSulyzo()
    {
        hideSulyzoBiceps();
        hideSulyzoTriceps();
        hideSulyzoMell();
        hideSulyzoComb();       
    }
    /// <summary>
    /// Covers the paired _L/_R set that showEgykezes and showEgykezes_triceps switch on.
    /// </summary>
    public void hideSulyzoBiceps()
    {
        go_sulyzo_L.SetActive(false);
        go_sulyzo_S_L.SetActive(false);
        go_sulyzo_S_R.SetActive(false);
        go_sulyzo_L_L.SetActive(false);

        go_sulyzo_R.SetActive(false);

        go_sulyzo_L_R.SetActive(false);

        go_sulyzo_XL_L.SetActive(false);
        go_sulyzo_XL_R.SetActive(false);
    }
    /// <summary>
    /// Covers the triceps, mell and comb sets. These have no left and right copies, so each method
    /// below turns off four objects.
    /// </summary>
    public void hideSulyzoTriceps()
    {
        go_sulyzo_triceps.SetActive(false);
        go_sulyzo_S_triceps.SetActive(false);
        go_sulyzo_L_triceps.SetActive(false);
        go_sulyzo_XL_triceps.SetActive(false);
    }
    public void hideSulyzoMell()
    {
        go_sulyzo_mell.SetActive(false);
        go_sulyzo_S_mell.SetActive(false);
        go_sulyzo_L_mell.SetActive(false);
        go_sulyzo_XL_mell.SetActive(false);
    }

    public void hideSulyzoComb()
    {
        go_sulyzo_comb.SetActive(false);
        go_sulyzo_S_comb.SetActive(false);
        go_sulyzo_L_comb.SetActive(false);
        go_sulyzo_XL_comb.SetActive(false);
    }
}
