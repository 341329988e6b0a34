/*
 * Builds a random look for a rigged character and can pose it in a workout animation with dumbbell
 * props. StartDatas fills the colour tables and groups the inspector-assigned hair, shoe and
 * sunglass objects into arrays. setRandomCharacter then draws the random_* fields from those
 * tables and applies them through the Load methods, so it must run after StartDatas. Start does
 * both only when csak_setal is true; createRandomCharacter does both unconditionally and then
 * plays the animation chosen by animNum. The drawn random_muscle is shared state: it sets the
 * blend shapes and also decides which dumbbell sizes the show methods enable.
 */
using UnityEngine;

public class random_character_no : MonoBehaviour {

    //public variables
    public Animator random_character_animator;
    public SkinnedMeshRenderer skinnedMeshRenderer;

    public GameObject hair1, hair2, hair3, hair4, hair5, hair6, hair7;
    public GameObject shoe1Left, shoe1Right, shoe2Left, shoe2Right, shoe3Left, shoe3Right, shoe4Left, shoe4Right, shoe5Left, shoe5Right;
    public GameObject sunglass1, sunglass2, sunglass3, sunglass4, sunglass5;
    //private variables
    private GameObject[] hairs, hats, pants;
    /// <summary>
    /// Five shoe pairs, each a two-element array of left then right, indexed by random_shoe.
    /// </summary>
    private GameObject[][] shoes;
    private GameObject[] shoe1, shoe2, shoe3, shoe4, shoe5;
    private GameObject[] sunglasses;
    /// <summary>
    /// Colour tables rebuilt by StartDatas; index 0 of hairColors and kiegColors is gray, which the
    /// random draws below skip.
    /// </summary>
    private Color[] skinColors, hairColors, kiegColors;
    /// <summary>
    /// Filled by setRandomCharacter. random_hat, random_pant, random_facialHair and the hat and
    /// pant colours are not assigned in this class, so random_hat stays 0 when LoadHair reads it.
    /// </summary>
    private int random_muscle, random_skinColor, random_hairColor, random_sunglass, random_sunglassColor, random_sunglassColor2, random_pant, random_pantColor, random_pantColor2, random_shoe, random_shoeColor, random_shoeColor2, random_hat, random_hatColor, random_hatColor2, random_hair, random_facialHair;
    /// <summary>
    /// Selects the workout in createRandomCharacter: values 1 to 9 each map to one animation, and
    /// any other value plays none.
    /// </summary>
    public int animNum;

    /// <summary>
    /// When true, Start randomizes the appearance without any animation. If it stays true and
    /// createRandomCharacter is also called before Start, Start randomizes again and replaces the
    /// look, while the playing animation and enabled dumbbells remain.
    /// </summary>
    public bool csak_setal = true;

    /// <summary>
    /// Dumbbell parts for the one-handed exercises: a base object plus S, L and XL weights for each
    /// hand. The show methods only ever switch them on.
    /// </summary>
    public GameObject go_sulyzo_L;
    public GameObject go_sulyzo_S_L;
    public GameObject go_sulyzo_L_L;
    public GameObject go_sulyzo_XL_L;
    public GameObject go_sulyzo_R;
    public GameObject go_sulyzo_S_R;
    public GameObject go_sulyzo_L_R;
    public GameObject go_sulyzo_XL_R;

    /// <summary>
    /// Triceps, chest and leg sets follow the same base plus S, L, XL pattern, with one object
    /// each.
    /// </summary>
    public GameObject go_sulyzo_triceps;
    public GameObject go_sulyzo_S_triceps;
    public GameObject go_sulyzo_L_triceps;
    public GameObject go_sulyzo_XL_triceps;

    public GameObject go_sulyzo_mell;
    public GameObject go_sulyzo_S_mell;
    public GameObject go_sulyzo_L_mell;
    public GameObject go_sulyzo_XL_mell;

    public GameObject go_sulyzo_comb;
    public GameObject go_sulyzo_S_comb;
    public GameObject go_sulyzo_L_comb;
    public GameObject go_sulyzo_XL_comb;

    // Use this for initialization
    void Start()
    {
        if (csak_setal)
        {
            StartDatas();
            setRandomCharacter();
        }
    }

    /// <summary>
    /// Entry point for a posed character: it randomizes data and appearance first, then sets the
    /// Animator integer AnimEdzesNum to animNum and also plays the matching state directly.
    /// Example: animNum 7 plays anim_triceps_random and enables only the left-hand dumbbell set.
    /// </summary>
    public void createRandomCharacter()
    {
        StartDatas();
        setRandomCharacter();

        random_character_animator.SetInteger("AnimEdzesNum", animNum);

        // Cases 1, 2 and 4 only play a state; the others also enable dumbbell props through their
        // helper. Play on layer 0 at normalized time 0 starts each clip from its beginning.
        switch (animNum)
        {
            case 1:
                random_character_animator.Play("anim_fekvo_random", 0, 0f);
                break;
            case 2:
                random_character_animator.Play("anim_huzo_random", 0, 0f);
                break;
            case 3:
                biceps_random();
                break;
            case 4:
                random_character_animator.Play("anim_abs_random", 0, 0f);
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
            default:
                break;
        }

        // Puts playback back at normal speed after the state is chosen.
        random_character_animator.speed = 1f;
    }

    /// <summary>
    /// Enables both hands' base and small weights, and the L weights in either branch. The XL
    /// weights are added only when random_muscle is 60 or more; for example, 59 gives S+L and 72
    /// gives S+L+XL. Nothing is switched off here, so a second call keeps earlier weights visible.
    /// </summary>
    void showEgykezes()
    {
        //hangsúlyzok bekapcsolása
        go_sulyzo_L.SetActive(true);
        go_sulyzo_R.SetActive(true);
        go_sulyzo_S_L.SetActive(true);
        go_sulyzo_S_R.SetActive(true);

        if (random_muscle < 60)
        {
            go_sulyzo_L_L.SetActive(true);
            go_sulyzo_L_R.SetActive(true);
        } else
        {
            go_sulyzo_L_L.SetActive(true);
            go_sulyzo_L_R.SetActive(true);

            go_sulyzo_XL_L.SetActive(true);
            go_sulyzo_XL_R.SetActive(true);

        }
    }

    /// <summary>
    /// Same size rule as showEgykezes, but for the left hand only.
    /// </summary>
    void showEgykezes_triceps()
    {
        Debug.Log("muscle: " + random_muscle);
        //hangsúlyzok bekapcsolása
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
    /// Leg set with the same threshold: base, S and L are always shown, and XL is added from 60 up.
    /// </summary>
    void showComb_sulyzo()
    {
        //hangsúlyzok bekapcsolása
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

    /// <summary>
    /// Chest set, same rule: XL only when random_muscle is at least 60.
    /// </summary>
    void showMell_sulyzo()
    {
        //hangsúlyzok bekapcsolása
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
    /// Biceps, shoulder and calf exercises all use the two-handed dumbbell set.
    /// </summary>
    void biceps_random()
    {
        random_character_animator.Play("anim_biceps_random", 0, 0f);
        showEgykezes();
    }

    void vall_random()
    {
        random_character_animator.Play("anim_vall_random", 0, 0f);
        showEgykezes();
    }

    void calf_random()
    {
        random_character_animator.Play("anim_calf_random", 0, 0f);
        showEgykezes();
    }

    void triceps_random()
    {
        random_character_animator.Play("anim_triceps_random", 0, 0f);
        
        showEgykezes_triceps();
    }

    void comb_random()
    {
        random_character_animator.Play("anim_comb_random", 0, 0f);
        showComb_sulyzo();
    }

    void mell_random()
    {
        random_character_animator.Play("anim_chest_random", 0, 0f);
        showMell_sulyzo();
    }

    

    /// <summary>
    /// Must run before setRandomCharacter, which takes its Random.Range bounds from these array
    /// lengths and indexes into them. It only groups the inspector references; nothing is activated
    /// here.
    /// </summary>
    void StartDatas()
    {
        // Channels are written as byte values over 255 because Color takes floats from 0 to 1;
        // alpha is always 1.
        skinColors = new Color[] {
         new Color(233/255f, 183/255f, 138/255f, 255/255f),
         new Color(197/255f, 132/255f, 92/255f, 255/255f),
         new Color(139/255f, 95/255f, 71/255f, 255/255f),
         new Color(75/255f, 57/255f, 50/255f, 255/255f)};

        // setRandomCharacter draws only entries 1 to 6; gray at 0 and the entries after 6 are
        // never picked by it.
        hairColors = new Color[] {
            Color.gray,
            new Color(243/255f, 200 / 255f, 95 / 255f, 255/255f),
            new Color(183/255f, 141/255f, 93/255f, 255/255f),
            new Color(127/255f, 77/255f, 44/255f, 255/255f),
            new Color(106/255f, 60/255f, 37/255f, 255/255f),
            new Color(244/255f, 81/255f, 16/255f, 255/255f),
            new Color(31/255f, 31/255f, 31/255f, 255/255f),
            new Color(137/255f, 0, 240/255f, 255/255f),
            new Color(1, 1, 1, 255/255f),
            new Color(1, 1, 0, 255/255f),
            new Color(0, 1, 0, 255/255f),
            new Color(0, 0, 1, 255/255f),
            new Color(1, 0, 0, 255/255f)};

        // Accessory colours for shoes and sunglasses; index 1 is always used for the sunglasses'
        // second material.
        kiegColors = new Color[] {Color.gray, new Color(0/255f, 0/255f, 0/255f, 255/255f), new Color(255/255f, 255/255f, 255/255f, 255/255f), new Color(255/255f, 0/255f, 0/255f, 255/255f), new Color(0/255f, 0/255f, 255/255f, 255/255f), new Color(0/255f, 255/255f, 0/255f, 255/255f), new Color(255/255f, 255/255f, 0/255f, 255/255f), new Color(0/255f, 234/255f, 255/255f, 255/255f), new Color(255/255f, 0/255f, 255/255f, 255/255f)};


        //hair part
        hairs = new GameObject[] { hair1, hair2, hair3, hair4, hair5, hair6, hair7 };

        shoe1 = new GameObject[] { shoe1Left, shoe1Right };
        shoe2 = new GameObject[] { shoe2Left, shoe2Right };
        shoe3 = new GameObject[] { shoe3Left, shoe3Right };
        shoe4 = new GameObject[] { shoe4Left, shoe4Right };
        shoe5 = new GameObject[] { shoe5Left, shoe5Right };
        // Jagged array so LoadShoe can address a pair as shoes[n][0] for left and shoes[n][1] for
        // right.
        shoes = new GameObject[][] { shoe1, shoe2, shoe3, shoe4, shoe5 };

        //sunglass part
        sunglasses = new GameObject[] { sunglass1, sunglass2, sunglass3, sunglass4, sunglass5 };
    }

    /// <summary>
    /// Draws every random field, then applies them in a fixed order: blend shapes, body materials,
    /// then hair, shoe and sunglass objects.
    /// </summary>
    void setRandomCharacter()
    {
        //character body
        random_muscle = Random.Range(15, 85);
        random_skinColor = Random.Range(0, skinColors.Length);

        // Picks indices 1 to 6 only.
        random_hairColor = Random.Range(1, 7); //nem villoghat, csak természetes
       

        //character's sunglass part
        int esely = Random.Range(0, 2);
        if (esely == 1)
        {
            random_sunglass = Random.Range(1, sunglasses.Length);
        } else
        {
            random_sunglass = 0;
        }

        // Colours start at 1, skipping gray, giving indices 1 to 8.
        random_sunglassColor = Random.Range(1, kiegColors.Length);
        random_sunglassColor2 = Random.Range(1, kiegColors.Length);
        // Yields 1 to 4, so the pair at index 0 is never drawn.
        random_shoe = Random.Range(1, shoes.Length);


        //character's shoe part
        random_shoeColor = random_sunglassColor;
        random_shoeColor2 = random_sunglassColor2;

        //character's hair part
        random_hair = Random.Range(0, hairs.Length);

        //apply random datas
        skinnedMeshRenderer.SetBlendShapeWeight(0, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(1, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(2, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(3, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(4, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(5, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(6, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(7, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(8, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(9, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(10, 0); // itt random_muscle helyén 0
        skinnedMeshRenderer.SetBlendShapeWeight(11, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(12, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(13, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(14, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(15, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(16, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(17, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(17, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(18, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(19, random_muscle);
        skinnedMeshRenderer.SetBlendShapeWeight(20, random_muscle);


        // Material slots: 0 takes the skin colour, 2 the hair colour, and 1 the second accessory
        // colour. Reading materials gives this renderer its own material instances, so other
        // characters sharing the mesh are not recoloured.
        skinnedMeshRenderer.GetComponent<Renderer>().materials[0].color = skinColors[random_skinColor]; //body0 bőr színe
        skinnedMeshRenderer.GetComponent<Renderer>().materials[2].color = hairColors[random_hairColor]; //haj szín, haj2 szín
        skinnedMeshRenderer.GetComponent<Renderer>().materials[1].color = kiegColors[random_sunglassColor2]; //szemüveg szín

        // The Load calls come last because they read random_hat and the colour fields set above.
        LoadHair(random_hair);
        LoadShoe(random_shoe);
        LoadSunglass(random_sunglass);

        Debug.Log("BALLÍTVA_NO");

        
        
    }

    void Update () {
	
	}

    /// <summary>
    /// Hides all seven hairs, then shows the chosen one. With a hat (random_hat at least 1), only
    /// hair index 1 is shown. The shown hair's first material gets the drawn hair colour.
    /// </summary>
    void LoadHair (int activeHair)
    {
        for (int i = 0; i < hairs.Length; i++)
        {
            hairs[i].SetActive(false);
        }

        if (random_hat == 0)
        {
            hairs[activeHair].SetActive(true);
        } else // ha van kalapja, csak a rövidhajat mutassa
        {
            hairs[1].SetActive(true); // rövidhaj, acessory
            activeHair = 1;
        }


        hairs[activeHair].GetComponent<Renderer>().materials[0].color = hairColors[random_hairColor];
        if (random_hat >= 1)
            hairs[1].GetComponent<Renderer>().materials[0].color = hairColors[random_hairColor]; // rövidhaj, acessory
    }

    void LoadFacialHair (int actriveFacialHair)
    {

    }

    void LoadHat (int actriveHat)
    {
        
    }

    /// <summary>
    /// Hides every pair and shows pair actriveShoe. Material 1 of both shoes gets random_shoeColor
    /// and material 0 gets random_shoeColor2. An index outside 0 to 4 throws.
    /// </summary>
    void LoadShoe (int actriveShoe)
    {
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

    void LoadPants (int actrivePant)
    {

    }

    /// <summary>
    /// Hides all five sunglasses and shows the given index. Its second material gets kiegColors[1],
    /// and its first material gets the second sunglass colour, the same colour as body material 1.
    /// </summary>
    void LoadSunglass (int activeSunglass)
    {
        for (int i = 0; i < sunglasses.Length; i++)
        {
            sunglasses[i].SetActive(false);
        }

            sunglasses[activeSunglass].SetActive(true);

        sunglasses[activeSunglass].GetComponent<Renderer>().materials[1].color = kiegColors[1]; // fekete kilövések
        sunglasses[activeSunglass].GetComponent<Renderer>().materials[0].color = kiegColors[random_sunglassColor2];
    }
}
