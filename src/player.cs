/*
 * Loads, applies and saves a player character's state through SPrefs: face and body blend-shape
 * values on a SkinnedMeshRenderer, skin, hair and facial-hair colors, hats, pants, shoes and
 * sunglasses, health, money, diamonds, nutrition, unlock arrays, and audio and quality settings.
 * Start builds the color tables and the item arrays from PlayerObject and then calls
 * loadCharacter, which reads each stored value and applies it; those arrays and the static
 * renderer must exist before any property setter or selection method runs. Body properties go
 * through set_ methods that write an inverted blend-shape weight and save values that have
 * changed. Each frame, Update folds pending health, money and diamond deltas from PlayerObject
 * into the saved totals. load_Xp turns the body values into xp, a level and progress-bar figures.
 * Selection methods keep 1-based item numbers and subtract one to index the object arrays.
 */
using UnityEngine;

public class player : MonoBehaviour {
    /// <summary>
    /// Holds the scene objects, UI texts, stat bars and pending deltas that this class reads and
    /// writes; Start takes the entries of every item array from here.
    /// </summary>
    public playerObject PlayerObject;
    public options Options;
    /// <summary>
    /// Static, so all player instances share the renderer assigned by the most recent Start; every
    /// face and body set_ method writes blend shapes through it.
    /// </summary>
    static SkinnedMeshRenderer skinnedMeshRenderer;
    /// <summary>
    /// Static, and overwritten from storage by loadCharacter. Start treats 1 or 2 as a finished
    /// character and any other value as a request to show the creator, and loadCharacter uses 0 to
    /// choose the default audio volumes.
    /// </summary>
    public static int malefemale = 21;

    //player pref strings START
    string playerpref_malefemale = "MALEFEMALE";

    string playerpref_PlayerName = "PLAYERNAME";

    /// <summary>
    /// Keys for the 21 blend-shape values. Only the save_ methods write the four face keys (eye to
    /// chin), while the 17 body keys are written by their set_ methods whenever the value changes.
    /// </summary>
    public string playerpref_eye = "EYES";
    public string playerpref_nose = "NOSE";
    public string playerpref_mouth = "MOUTH";
    public string playerpref_chin = "CHIN";
    public string playerpref_abs = "ABS";
    public string playerpref_neck = "NECK";
    public string playerpref_back = "BACK";
    public string playerpref_hip = "HIP";
    public string playerpref_left_shoulder = "LEFT_SHOULDER";
    public string playerpref_left_biceps = "LEFT_BICEPS";
    public string playerpref_left_triceps = "LEFT_TRICEPS";
    public string playerpref_left_forearm = "LEFT_FOREARM";
    public string playerpref_left_calf = "LEFT_CALF";
    public string playerpref_left_thigh = "LEFT_THIGH";
    public string playerpref_chest = "CHEST";
    public string playerpref_right_shoulder = "RIGHT_SHOULDER";
    public string playerpref_right_biceps = "RIGHT_BICEPS";
    public string playerpref_right_triceps = "RIGHT_TRICEPS";
    public string playerpref_right_forearm = "RIGHT_FOREARM";
    public string playerpref_right_calf = "RIGHT_CALF";
    public string playerpref_right_thigh = "RIGHT_THIGH";

    /// <summary>
    /// Health, energy, money and diamonds are stored as ints, so their Save methods truncate: a
    /// health of 12.7 is stored as 12.
    /// </summary>
    public string playerpref_health = "HEALTH";
    string playerpref_energy = "ENERGY";
    string playerpref_money = "MONEY";
    string playerpref_diamond = "DIAMOND";
    string playerpref_xp = "XP";
    /// <summary>
    /// Nutrition is kept as a pair, an id and an amount, which SaveNutrition either accumulates or
    /// replaces.
    /// </summary>
    string playerpref_nutrition_number = "NUTRITION_NUMBER";
    string playerpref_nutrition_value = "NUTRITION_VALUE";

    public string playerpref_hairsmenu = "HAIRMENU";
    /// <summary>
    /// Item keys (hair, facial hair, hat, pants, shoe, sunglass) hold the selected 1-based number,
    /// and each matching Save method also writes 1 under the key joined with that number, such as
    /// HAIR3.
    /// </summary>
    public string playerpref_hair = "HAIR";
    string playerpref_skinColor = "SKINCOLOR";
    public string playerpref_hairColor = "HAIRCOLOR";
    public string playerpref_facialsmenu = "FACIALHAIRMENU";
    public string playerpref_facialHair = "FACIALHAIR";
    string playerpref_facialHairColor = "FACIALHAIRCOLOR";
    public int facialHairColorNum = 1;


    public string playerpref_edzes = "EDZES";
    public string playerpref_edzes_fekvotamasz = "EDZES_FEKVOTAMASZ";

    /// <summary>
    /// Keys for bool arrays stored through PlayerPrefsX; their default writers create 5, 20 and 9
    /// entries.
    /// </summary>
    public string playerpref_BALLS = "BALLS";
    public string playerpref_GIRLS = "GIRLS";
    public string playerpref_EDZESTERVEK = "EDZESTERVEK";

    public string playerpref_noAds = "NOADS";

    
    public string playerpref_hat = "HAT";
    /// <summary>
    /// Primary and secondary colors are indices into kiegColors and are applied to material 1 and
    /// material 0 of the selected item.
    /// </summary>
    public string playerpref_hatColorPrimary = "HATCOLORprimary";
    public string playerpref_hatColorSecondary = "HATCOLORsecondary";

    public string playerpref_pants = "PANTS";
    public string playerpref_pantsColorPrimary = "PANTSCOLORprimary";
    public string playerpref_pantsColorSecondary = "PANTSCOLORsecondary";
    public int sunglassColorNumSecondary = 1;
    public int pantsColorNumSecondary = 2;


    public string playerpref_shoe = "SHOE";
    public string playerpref_shoeColorPrimary = "SHOECOLORprimary";
    public string playerpref_shoeColorSecondary = "SHOECOLORsecondary";

    public string playerpref_sunglass = "SUNGLASS";
    public string playerpref_sunglassColorPrimary = "SUNGLASSCOLORprimary";
    public string playerpref_sunglassColorSecondary = "SUNGLASSCOLORsecondary";

    public string playerpref_quality = "QUALITY";

    /// <summary>
    /// loadCharacter uses these defaults instead of the stored levels when malefemale is 0; music
    /// and sfx hold the values passed to GameLogic.
    /// </summary>
    public float music_default = 0.05f;
    public float sfx_default = 0.1f;
    public float music = 0.05f;
    public string playerpref_music = "MUSIC";
    public float sfx = 0.1f;
    public string playerpref_sfx = "SFX";
    //player pref strings END

    bool start = true;
    /// <summary>
    /// Body value raised by 10 on each XXX call before it is copied to szint; starting from 1 it
    /// gives 11, 21, 31 and so on.
    /// </summary>
    float szint_mertek = 1;
    float szint;

    /// <summary>
    /// Start assigns fresh arrays to all three tables, replacing any inspector values. Skin colors
    /// are read with a 1-based number (skinColors[skinColorNum - 1]). Hair and kieg colors are
    /// indexed directly, so index 0 (gray) is the value the color methods treat as no selection.
    /// </summary>
    public Color[] skinColors;
    public Color[] hairColors;
    public Color[] kiegColors;
    /// <summary>
    /// Item numbers (hairNum, facialHairNum, hatNum, shoeNum, pantsNum, sunglassNum) are 1-based; 0
    /// only appears before loading, and the Load methods raise any stored value of 0 or less to 1.
    /// </summary>
    public int skinColorNum = 0;
    public int hairColorNum = 0;
    public int hairNum = 0;
    public int facialHairNum = 0;
    public int hatNum = 0;
    public int hatColorNumPrimary = 0;
    public int hatColorNumSecondary = 0;
    public int shoeNum = 0;
    public int shoeColorNumPrimary = 0;
    public int shoeColorNumSecondary = 0;
    public int pantsNum = 0;
    public int sunglassNum = 0;
    public int sunglassColorNumPrimary = 0;

    public int pantsColorNumPrimary = 0;

    /// <summary>
    /// Start fills these from PlayerObject. Most selection methods show exactly one entry by
    /// deactivating all of them and then activating index number - 1.
    /// </summary>
    GameObject[] hairs;
    GameObject[] facialHairs;
    GameObject[] hats;    
    GameObject[] pants;
    /// <summary>
    /// Each entry is a two-element pair, index 0 the left shoe and index 1 the right, so both shoes
    /// are shown, hidden and colored together.
    /// </summary>
    GameObject[][] shoes;

    GameObject[] shoe1;
    GameObject[] shoe2;
    GameObject[] shoe3;
    GameObject[] shoe4;
    GameObject[] shoe5;

    GameObject[] sunglasses;


    /// <summary>
    /// Current nutrition id and amount, loaded by LoadNutrition and changed by SaveNutrition.
    /// </summary>
    public int nutrition_number;
    public int nutrition_value;
    public int quality;

    /// <summary>
    /// Sum of the 17 body values, each capped at 100, so it lies between 0 and 1700 when those
    /// values are non-negative; load_Xp rebuilds it.
    /// </summary>
    float xp;

    //Update
    #region "Update"
    float _abs;
    /// <summary>
    /// Backing fields for the properties below; writing them directly skips both the blend-shape
    /// update and the save.
    /// </summary>
    float _neck;
    float _back;
    float _hip;

    float _left_shoulder;
    float _left_biceps;
    float _left_triceps;
    float _left_forearm;
    float _left_calf;
    float _left_thigh;

    float _eye;
    float _nose;
    float _mouth;
    float _chin;
    float _chest;

    float _right_shoulder;
    float _right_biceps;
    float _right_triceps;
    float _right_forearm;
    float _right_calf;
    float _right_thigh;

    public static bool isCollide;
    public static bool isEnterOnObject;

    public bool isEdzes;
    #endregion

    //----------------------------------------------
    #region "Update getter setter"
    public float abs
    {
        get { return _abs;  }
        set { 
            // The field is set before set_Abs runs because set_Abs may assign abs again to clamp
            // the value; every property in this region follows the same two steps.
            _abs = value;
            set_Abs(value);
        }
    }
    
    public float neck
    {
        get { return _neck; }
        set
        {
            _neck = value;
            set_Neck(value);
        }
    }

    public float back
    {
        get { return _back; }
        set
        {
            _back = value;
            set_Back(value);
        }
    }

    public float hip
    {
        get { return _hip; }
        set
        {
            _hip = value;
            set_Hip(value);
        }
    }

    public float left_shoulder
    {
        get { return _left_shoulder; }
        set
        {
            _left_shoulder = value;
            set_Left_Shoulder(value);
        }
    }

    public float left_biceps
    {
        get { return _left_biceps; }
        set
        {
            _left_biceps = value;
            set_Left_Biceps(value);
        }
    }

    public float left_triceps
    {
        get { return _left_triceps; }
        set
        {
            _left_triceps = value;
            set_Left_Triceps(value);
        }
    }

    public float left_forearm
    {
        get { return _left_forearm; }
        set
        {
            _left_forearm = value;
            set_Left_Forearm(value);
        }
    }

    public float left_calf
    {
        get { return _left_calf; }
        set
        {
            _left_calf = value;
            set_Left_Calf(value);
        }
    }

    public float left_thigh
    {
        get { return _left_thigh; }
        set
        {
            _left_thigh = value;
            set_Left_Thigh(value);
        }
    }

    public float eye
    {
        get { return _eye; }
        set
        {
            _eye = value;
            // Face setters apply the value without saving it; save_Eye and its siblings persist
            // the face values separately.
            set_Eye(value);
        }
    }

    public float nose
    {
        get { return _nose; }
        set
        {
            _nose = value;
            set_Nose(value);
        }
    }

    public float mouth
    {
        get { return _mouth; }
        set
        {
            _mouth = value;
            set_Mouth(value);
        }
    }

    public float chin
    {
        get { return _chin; }
        set
        {
            _chin = value;
            set_Chin(value);
        }
    }

    public float chest
    {
        get { return _chest; }
        set
        {
            _chest = value;
            set_Chest(value);
        }
    }

    public float right_shoulder
    {
        get { return _right_shoulder; }
        set
        {
            _right_shoulder = value;
            set_Right_Shoulder(value);
        }
    }

    public float right_biceps
    {
        get { return _right_biceps; }
        set
        {
            _right_biceps = value;
            set_Right_Biceps(value);
        }
    }

    public float right_triceps
    {
        get { return _right_triceps; }
        set
        {
            _right_triceps = value;
            set_Right_Triceps(value);
        }
    }
    public float right_forearm
    {
        get { return _right_forearm; }
        set
        {
            _right_forearm = value;
            set_Right_Forearm(value);
        }
    }
    public float right_calf
    {
        get { return _right_calf; }
        set
        {
            _right_calf = value;
            set_Right_Calf(value);
        }
    }

    public float right_thigh
    {
        get { return _right_thigh; }
        set
        {
            _right_thigh = value;
            set_Right_Thigh(value);
        }
    }
    #endregion
    

    /// <summary>
    /// Cumulative xp needed to finish the current level and to finish the previous one; XPCounter
    /// sets both, and load_Xp shows xp inside that band.
    /// </summary>
    int xpMax;
    int xpMin;

    /// <summary>
    /// Last computed level. LVLCounter compares against it to raise PlayerObject.level_up, so it
    /// must still hold the previous level when load_Xp runs.
    /// </summary>
    public int level;

    /// <summary>
    /// Runs before Start, so health and xp_stat are initialized before loadCharacter sets their
    /// CurrentVal.
    /// </summary>
    void Awake() {
        PlayerObject.health.Initalize();
        PlayerObject.xp_stat.Initalize();
    }

    void Start ()
    {
        // Must be fetched before loadCharacter, because every face and body property setter writes
        // blend shapes through this renderer.
        skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
        skinColors = new Color[]
        {
            new Color(0.8784314f, 0.6313726f, 0.5019608f),
            new Color(0.5725491f, 0.4196079f, 0.2745098f),
            new Color(0.4627451f, 0.3607843f, 0.2509804f),
            new Color(0.2862745f, 0.1843137f, 0.06666667f), // barna
        };

        // 13 entries; the color cyclers step through indices 1 to 12 and never return to 0.
        hairColors = new Color[]
        {
            Color.gray,
            new Color(0.9529412f, 0.7843137f, 0.3725490f), //y
            new Color(0.7176471f, 0.5529412f, 0.3647059f), //light brown
            new Color(0.4980392f, 0.3019608f, 0.1725490f), //brown
            new Color(0.4156863f, 0.2352941f, 0.1450980f), //dark brown
            new Color(0.9568627f, 0.3176471f, 0.0627451f), //o
            new Color(0.1215686f, 0.1215686f, 0.1215686f), //fekete
            new Color(0.5372549f, 0, 0.9411765f), //lila
            new Color(1,1,1), //white
            new Color(1,1,0), //yellow
            new Color(0,1,0), //green
            new Color(0,0,1), //blue
            new Color(1,0,0), //red

        };
        // 9 entries shared by hats, pants, shoes and sunglasses, so stored color indices must stay
        // within 0 to 8.
        kiegColors = new Color[]
        {
            Color.gray,
            new Color(0,0,0), //fekete
            new Color(1,1,1), //fehér
            new Color(1,0,0), //piros
            new Color(0,0,1), //kék
            new Color(0,1,0), //zöld
            new Color(1,1,0), //sárga
            new Color(0,0.9176471f,1), //cián
            new Color(1,0,1), //bordó

        };


        // The item arrays must be built before loadCharacter, whose Load methods index them with
        // the stored numbers.
        hairs = new GameObject[] { PlayerObject.hair1, PlayerObject.hair2, PlayerObject.hair3, PlayerObject.hair4, PlayerObject.hair5, PlayerObject.hair6, PlayerObject.hair7, PlayerObject.hair8, PlayerObject.hair9 };
        facialHairs = new GameObject[] { PlayerObject.facialHair1, PlayerObject.facialHair2, PlayerObject.facialHair3, PlayerObject.facialHair4, PlayerObject.facialHair5, PlayerObject.facialHair6 };
        hats = new GameObject[] { PlayerObject.hat1, PlayerObject.hat2, PlayerObject.hat3, PlayerObject.hat4, PlayerObject.hat5 };
        pants = new GameObject[] { PlayerObject.pant1, PlayerObject.pant2, PlayerObject.pant3, PlayerObject.pant4 };

        shoe1 = new GameObject[] { PlayerObject.shoe1Left, PlayerObject.shoe1Right };
        shoe2 = new GameObject[] { PlayerObject.shoe2Left, PlayerObject.shoe2Right };
        shoe3 = new GameObject[] {PlayerObject.shoe3Left, PlayerObject.shoe3Right};
        shoe4 = new GameObject[] {PlayerObject.shoe4Left, PlayerObject.shoe4Right};
        shoe5 = new GameObject[] {PlayerObject.shoe5Left, PlayerObject.shoe5Right};
        shoes = new GameObject[][] {shoe1, shoe2, shoe3, shoe4, shoe5};

        sunglasses = new GameObject[] { PlayerObject.sunglass1, PlayerObject.sunglass2, PlayerObject.sunglass3, PlayerObject.sunglass4, PlayerObject.sunglass5 };

        loadCharacter();

        // By now malefemale holds the stored value: 1 or 2 sets the creator flag to 0, and
        // anything else, including 0, sets it to 1.
        if (malefemale == 1 || malefemale == 2)
        {
            playerCreator.isCharacterCreatorShow = 0;
        }
        else
        {
            playerCreator.isCharacterCreatorShow = 1;
        }
    }

    public void loadCharacter() {
        // Read first because the audio branch further down depends on it.
        malefemale = LoadMaleFemale();

        // Health and xp_stat receive values stored as ints; xp_stat is filled from the energy key.
        PlayerObject.health.CurrentVal = LoadHealth();
        PlayerObject.xp_stat.CurrentVal = LoadEnergy();
        PlayerObject.money = LoadMoney();
        PlayerObject.txt_money.text = PlayerObject.money.ToString();
        PlayerObject.diamond = LoadDiamond();
        PlayerObject.txt_diamond.text = PlayerObject.diamond.ToString();
        // LoadNutrition fills the two fields that showNutrition reads on the next line, so the
        // order matters.
        LoadNutrition();
        PlayerObject.Nutrition.showNutrition(nutrition_number, nutrition_value);

        // Appearance loads in dependency order: hair before its color, and facial hair before its
        // color. LoadHair and LoadFacialHair each already load their color, so the separate color
        // calls below run a second time.
        LoadSkinColor();
        LoadHair();
        LoadHairColor();
        LoadFacialHair();
        LoadFacialHairColor();
        
        
        // Each assignment runs the property setter, so the blend shape is applied. For body values
        // the setter compares the value with the stored one, finds them equal and writes nothing
        // back.
        eye = load_Eye();
        nose = load_Nose();
        mouth = load_Mouth();
        chin = load_Chin();
        abs = load_Abs();
        neck = load_Neck();
        back = load_Back();
        hip = load_Hip();
        left_shoulder = load_Left_Shoulder();
        left_biceps = load_Left_Biceps();
        left_triceps = load_Left_Triceps();
        left_forearm = load_Left_Forearm();
        left_calf = load_Left_Calf();
        left_thigh = load_Left_Thigh();
        chest = load_Chest();
        right_shoulder = load_Right_Shoulder();
        right_biceps = load_Right_Biceps();
        right_triceps = load_Right_Triceps();
        right_forearm = load_Right_Forearm();
        right_calf = load_Right_Calf();
        right_thigh = load_Right_Thigh();

        // LoadHat runs after LoadHair and reloads the hair itself, so with a hat number above 1
        // the hair shown is forced to the second hair object.
        LoadHat();
        LoadPants();
        LoadShoes();
        LoadSunglasses();

        fekvotamasz = load_edzes_fekvotamasz();
        noAds = load_noAds();

        quality = load_quality();

        // A malefemale of 0 uses music_default and sfx_default instead of the stored levels; in
        // both cases GameLogic receives the chosen pair.
        if (malefemale != 0)
        {
            music = load_music();
            sfx = load_sfx();
        }
        else {
            music = music_default;
            sfx = sfx_default;
        }

        PlayerObject.GameLogic.setMusicVolume(music);
        PlayerObject.GameLogic.setSfxVolume(sfx);

        // Runs last, after quality has been read into its field.
        Options.loadQuality();
    }

    public bool noAds = false;
    public int fekvotamasz = 0;

    //Save Load health,money,nutrition
    void Update() {
        // Each pending delta in PlayerObject is applied once, saved and reset to 0. Other code
        // adds to healthplus, moneyplus or diamondplus, and this per-frame loop commits the
        // change.
        if (PlayerObject.healthplus != 0)
        {
            PlayerObject.health.CurrentVal += PlayerObject.healthplus;
            // The lives count receives the health truncated to an int (7.9 becomes 7) before
            // listeners are told through informLivesChanged.
            PlayerObject.lm.lives = (int)PlayerObject.health.CurrentVal;
            PlayerObject.lm.informLivesChanged();
            PlayerObject.healthplus = 0;
            
            SaveHealth(PlayerObject.health.CurrentVal);
        }
        if (PlayerObject.moneyplus != 0)
        {
            PlayerObject.money += PlayerObject.moneyplus;
            // Money is saved before the delta is cleared and before the label refreshes; SaveMoney
            // stores it truncated to an int.
            SaveMoney(PlayerObject.money);
            PlayerObject.moneyplus = 0;
            PlayerObject.txt_money.text = PlayerObject.money.ToString();
        }
        if (PlayerObject.diamondplus != 0) {
            PlayerObject.diamond += PlayerObject.diamondplus;
            SaveDiamond(PlayerObject.diamond);
            PlayerObject.diamondplus = 0;
            PlayerObject.txt_diamond.text = PlayerObject.diamond.ToString();
        }
    }

    public int LoadMaleFemale()
    {
        return SPrefs.GetInt(playerpref_malefemale);
    }

    public void SaveMaleFemale(int malefemaleValue)
    {
        SPrefs.SetInt(playerpref_malefemale, malefemaleValue);
    }

    /// <summary>
    /// Stored as an int and widened to float, so the health read back never has a fraction.
    /// </summary>
    public float LoadHealth() {
        return SPrefs.GetInt(playerpref_health);
    }

    public void SaveHealth(float healthValue) {
        SPrefs.SetInt(playerpref_health, (int)healthValue);
    }


    public float LoadEnergy() {
        return SPrefs.GetInt(playerpref_energy);

    }

    public void SaveEnergy(float energyValue) {
        SPrefs.SetInt(playerpref_energy, (int)energyValue);
    }

    public float LoadMoney() {
        return SPrefs.GetInt(playerpref_money);
    }

    public void SaveMoney(float moneyValue) {
        SPrefs.SetInt(playerpref_money, (int)moneyValue);
    }

    public float LoadDiamond() {
        return SPrefs.GetInt(playerpref_diamond);
    }

    public void SaveDiamond(float diamondValue) {
        SPrefs.SetInt(playerpref_diamond, (int)diamondValue);
    }

    public void LoadNutrition() {
        nutrition_number = SPrefs.GetInt(playerpref_nutrition_number);
        nutrition_value = SPrefs.GetInt(playerpref_nutrition_value);
    }

    /// <summary>
    /// Merges a nutrition entry into the current one. The same id adds the amount, and a result of
    /// 0 or less clears both id and amount; a different id replaces both. With a current (2, 5),
    /// passing (2, -7) gives -2 and so (0, 0), while passing (3, 4) gives (3, 4). The result is
    /// shown before it is stored.
    /// </summary>
    public void SaveNutrition (int nutrition_number_value, int nutrition_value_value) {
        Debug.Log("nutrition_number: " + nutrition_number);
        Debug.Log("nutrition_number_value: " + nutrition_number_value);
        if (nutrition_number == nutrition_number_value)
        {
            nutrition_value += nutrition_value_value;
            if (nutrition_value <= 0) {
                nutrition_value = 0;
                nutrition_number = 0;
            }
        }
        else {
            nutrition_number = nutrition_number_value;
            nutrition_value = nutrition_value_value;
        }
        PlayerObject.Nutrition.showNutrition(nutrition_number, nutrition_value);
        SPrefs.SetInt (playerpref_nutrition_number, nutrition_number);
        SPrefs.SetInt (playerpref_nutrition_value, nutrition_value);

    }

	/// <summary>
	/// Calls SaveNutrition with the fixed pair 1 and 2, so the first call sets id 1 unless it is
	/// already current, and each later call adds 2 to the amount.
	/// </summary>
	public void TMP_saveNutri(){
        SaveNutrition (1, 2);
	}

	
    #region "Load Save Progressbar Values"
	/// <summary>
	/// Face values are read raw and applied directly as weights to shapes 0 to 3, without the
	/// inversion used for body shapes.
	/// </summary>
	public float load_Eye()
	{
        return SPrefs.GetFloat(playerpref_eye);
	}

    void set_Eye(float value)
    {
        skinnedMeshRenderer.SetBlendShapeWeight(0, blendshapeValue(value));
    }

    /// <summary>
    /// Persists the current eye property; the setter itself never saves, so face values stay
    /// unsaved until a save_ method is called.
    /// </summary>
    public void save_Eye()
    {
        SPrefs.SetFloat(playerpref_eye, eye);
    }

	public float load_Nose()
	{
		return SPrefs.GetFloat(playerpref_nose);
	}
	
	void set_Nose(float value)
	{
		skinnedMeshRenderer.SetBlendShapeWeight(1,blendshapeValue(value));
	}

    public void save_Nose()
    {
        SPrefs.SetFloat(playerpref_nose, nose);
    }

	public float load_Mouth()
	{
		return SPrefs.GetFloat(playerpref_mouth);
	}
	
	void set_Mouth(float value)
	{
		skinnedMeshRenderer.SetBlendShapeWeight(2,blendshapeValue(value));
	}

    public void save_Mouth()
    {
        SPrefs.SetFloat(playerpref_mouth, mouth);
    }

    public float load_Chin()
    {
        return SPrefs.GetFloat(playerpref_chin);
    }

    void set_Chin(float value)
    {
        skinnedMeshRenderer.SetBlendShapeWeight(3, blendshapeValue(value));
    }

    public void save_Chin()
    {
        SPrefs.SetFloat(playerpref_chin, chin);
    }

	/// <summary>
	/// Returns its input unchanged, so the weight passed to SetBlendShapeWeight is exactly value
	/// for face shapes, or 100 - value for body shapes.
	/// </summary>
	float blendshapeValue (float value)
	{
		float blendshapeVal = value;
		return blendshapeVal;
	}
	
	public float load_Abs()
	{
        return SPrefs.GetFloat(playerpref_abs);
	}
	
	/// <summary>
	/// Body setters invert the value into the weight: abs 30 gives weight 70, and abs 100 gives
	/// weight 0. The value is saved only when it differs from the stored one. Above 100 it is
	/// clamped by assigning abs again, which re-enters this method with 100, writes weight 0 and
	/// saves 100 if that differs from the stored value; the outer call then saves 100. With 130 the
	/// first weight written is -30, then 0.
	/// </summary>
	void set_Abs(float value)
	{
		skinnedMeshRenderer.SetBlendShapeWeight(4, blendshapeValue(100-value));

        if (value != load_Abs()) {
            if (value > 100)
            {
                value = 100;
                abs = value;
            }
            SPrefs.SetFloat(playerpref_abs, value);
        }
	}
	
	public float load_Neck()
	{
        return SPrefs.GetFloat(playerpref_neck);
	}
	
	void set_Neck(float value)
	{
		// Same pattern as set_Abs, using shape 5; the following setters use consecutive shape
		// indices.
		skinnedMeshRenderer.SetBlendShapeWeight(5, blendshapeValue(100-value));

        if (value != load_Neck())
        {
            if (value > 100)
            {
                value = 100;
                neck = value;
            }
            SPrefs.SetFloat(playerpref_neck, value);
        }
	}
	
	public float load_Back()
	{
        return SPrefs.GetFloat(playerpref_back);
	}
	
	void set_Back(float value)
	{
		skinnedMeshRenderer.SetBlendShapeWeight(6, blendshapeValue(100-value));

        if (value != load_Back())
        {
            if (value > 100)
            {
                value = 100;
                back = value;
            }
            SPrefs.SetFloat(playerpref_back, value);
        }
	}
	
	public float load_Hip()
	{
        return SPrefs.GetFloat(playerpref_hip);
	}
	
	void set_Hip(float value)
	{
		skinnedMeshRenderer.SetBlendShapeWeight(7, blendshapeValue(100-value));

        if (value != load_Hip())
        {
            if (value > 100)
            {
                value = 100;
                hip = value;
            }
            SPrefs.SetFloat(playerpref_hip, value);
        }
	}

    

    // LEFT //

    public float load_Left_Shoulder()
    {
        return SPrefs.GetFloat(playerpref_left_shoulder);
    }

    void set_Left_Shoulder(float value)
    {
        // Left-side values use shapes 8 to 13, chest uses 14, and the right side uses 15 to 20 in
        // the same order as the left.
        skinnedMeshRenderer.SetBlendShapeWeight(8, blendshapeValue(100-value));

        if (value != load_Left_Shoulder())
        {
            if (value > 100)
            {
                value = 100;
                left_shoulder = value;
            }
            SPrefs.SetFloat(playerpref_left_shoulder, value);
        }
    }

    public float load_Left_Biceps()
    {
        return SPrefs.GetFloat(playerpref_left_biceps);
    }

    void set_Left_Biceps(float value)
    {
        skinnedMeshRenderer.SetBlendShapeWeight(9, blendshapeValue(100-value));

        if (value != load_Left_Biceps())
        {
            if (value > 100)
            {
                value = 100;
                left_biceps = value;
            }
            SPrefs.SetFloat(playerpref_left_biceps, value);
        }
    }

    public float load_Left_Triceps()
    {
        return SPrefs.GetFloat(playerpref_left_triceps);
    }

    void set_Left_Triceps(float value)
    {
        skinnedMeshRenderer.SetBlendShapeWeight(10, blendshapeValue(100-value));

        if (value != load_Left_Triceps())
        {
            if (value > 100)
            {
                value = 100;
                left_triceps = value;
            }
            SPrefs.SetFloat(playerpref_left_triceps, value);
        }
    }

    public float load_Left_Forearm()
    {
        return SPrefs.GetFloat(playerpref_left_forearm);
    }

    void set_Left_Forearm(float value)
    {
        skinnedMeshRenderer.SetBlendShapeWeight(11, blendshapeValue(100-value));

        if (value != load_Left_Forearm())
        {
            if (value > 100)
            {
                value = 100;
                left_forearm = value;
            }
            SPrefs.SetFloat(playerpref_left_forearm, value);
        }
    }

    public float load_Left_Calf()
    {
        return SPrefs.GetFloat(playerpref_left_calf);
    }

    void set_Left_Calf(float value)
    {
        skinnedMeshRenderer.SetBlendShapeWeight(12, blendshapeValue(100-value));

        if (value != load_Left_Calf())
        {
            if (value > 100)
            {
                value = 100;
                left_calf = value;
            }
            SPrefs.SetFloat(playerpref_left_calf, value);
        }
    }

    public float load_Left_Thigh()
    {
        return SPrefs.GetFloat(playerpref_left_thigh);
    }

    void set_Left_Thigh(float value)
    {
        skinnedMeshRenderer.SetBlendShapeWeight(13, blendshapeValue(100-value));

        if (value != load_Left_Thigh())
        {
            if (value > 100)
            {
                value = 100;
                left_thigh = value;
            }
            SPrefs.SetFloat(playerpref_left_thigh, value);
        }
    }

    //Middle
	public float load_Chest()
	{
        return SPrefs.GetFloat(playerpref_chest);
	}
	
	void set_Chest(float value)
	{
		skinnedMeshRenderer.SetBlendShapeWeight(14, blendshapeValue(100-value));

        if (value != load_Chest())
        {
            if (value > 100)
            {
                value = 100;
                chest = value;
            }
            SPrefs.SetFloat(playerpref_chest, value);
        }
	}

    // RIGHT //

    public float load_Right_Shoulder()
    {
        return SPrefs.GetFloat(playerpref_right_shoulder);
    }

    void set_Right_Shoulder(float value)
    {
        skinnedMeshRenderer.SetBlendShapeWeight(15, blendshapeValue(100-value));

        if (value != load_Right_Shoulder())
        {
            if (value > 100)
            {
                value = 100;
                right_shoulder = value;
            }
            SPrefs.SetFloat(playerpref_right_shoulder, value);
        }
    }

    public float load_Right_Biceps()
    {
        return SPrefs.GetFloat(playerpref_right_biceps);
    }

    void set_Right_Biceps(float value)
    {
        skinnedMeshRenderer.SetBlendShapeWeight(16, blendshapeValue(100-value));

        if (value != load_Right_Biceps())
        {
            if (value > 100)
            {
                value = 100;
                right_biceps = value;
            }
            SPrefs.SetFloat(playerpref_right_biceps, value);
        }
    }

    public float load_Right_Triceps()
    {
        return SPrefs.GetFloat(playerpref_right_triceps);
    }

    void set_Right_Triceps(float value)
    {
        skinnedMeshRenderer.SetBlendShapeWeight(17, blendshapeValue(100-value));

        if (value != load_Right_Triceps())
        {
            if (value > 100)
            {
                value = 100;
                right_triceps = value;
            }
            SPrefs.SetFloat(playerpref_right_triceps, value);
        }
    }

    public float load_Right_Forearm()
    {
        return SPrefs.GetFloat(playerpref_right_forearm);
    }

    void set_Right_Forearm(float value)
    {
        skinnedMeshRenderer.SetBlendShapeWeight(18, blendshapeValue(100-value));

        if (value != load_Right_Forearm())
        {
            if (value > 100)
            {
                value = 100;
                right_forearm = value;
            }
            SPrefs.SetFloat(playerpref_right_forearm, value);
        }
    }

    public float load_Right_Calf()
    {
        return SPrefs.GetFloat(playerpref_right_calf);
    }

    void set_Right_Calf(float value)
    {
        skinnedMeshRenderer.SetBlendShapeWeight(19, blendshapeValue(100-value));

        if (value != load_Right_Calf())
        {
            if (value > 100)
            {
                value = 100;
                right_calf = value;
            }
            SPrefs.SetFloat(playerpref_right_calf, value);
        }
    }

	/// <summary>
	/// Unlike the other body loaders this one is private; loadCharacter calls it from within the
	/// class.
	/// </summary>
	float load_Right_Thigh()
	{
        return SPrefs.GetFloat(playerpref_right_thigh);
	}
	
	void set_Right_Thigh(float value)
	{
		skinnedMeshRenderer.SetBlendShapeWeight(20, blendshapeValue(100-value));

        if (value != load_Right_Thigh())
        {
            if (value > 100)
            {
                value = 100;
                right_thigh = value;
            }
            SPrefs.SetFloat(playerpref_right_thigh, value);
        }
    }
    #endregion

    /// <summary>
    /// Rebuilds xp from zero so repeated calls don't accumulate, then derives the level and
    /// progress band and pushes them to the level label, xp label, xp bar and GameLogic.set_coins.
    /// Face values are not part of the sum.
    /// </summary>
    public void load_Xp()
    {
        xp = 0;
        float[] muscles = new float[]
        {
            abs, neck, back, hip,
            left_shoulder, left_biceps, left_triceps, left_forearm, left_calf, left_thigh,
            chest,
            right_shoulder, right_biceps, right_triceps, right_forearm, right_calf, right_thigh
        };
        float muscleSum = 0;
        foreach (float muscle in muscles)
        {
            // Each value is capped at 100 here, independently of the setter clamp, so 17 values
            // give at most 1700 xp.
            muscleSum += muscle > 100 ? 100 : muscle;
        }
        xp += muscleSum;

        // level is assigned before XPCounter runs, so the LVLCounter calls inside XPCounter
        // compare against the new level and do not raise level_up again.
        level = LVLCounter();
        PlayerObject.text_level.text = "LVL" + level;
        XPCounter();
        // For example, xp 100 gives level 3, xpMin 90 and xpMax 148, so the label reads 10/58 and
        // the bar gets max 58 and value 10.
        PlayerObject.text_xp.text = Mathf.Floor(xp - xpMin).ToString() + "/" + (xpMax - xpMin).ToString();
        PlayerObject.ScriptXP.MaxValue = Mathf.Floor(xpMax - xpMin);
        PlayerObject.ScriptXP.Value = xp - xpMin;
        PlayerObject.GameLogic.set_coins();
    }

    /// <summary>
    /// Level n costs 2n² + 40 xp (42, 48, 58 and 72 for levels 1 to 4). xpMax sums the costs of
    /// levels 1 to L, and xpMin those of 1 to L - 1. LVLCounter is evaluated again on every loop
    /// test, so each pass walks the level table again.
    /// </summary>
    void XPCounter()
    {
        xpMax = 0;
        xpMin = 0;
        for (int lvl = 1; lvl <= LVLCounter(); lvl++)
        {
            xpMax += 2 * (lvl * lvl) + 40;
        }
        for (int lvl = 1; lvl <= LVLCounter() - 1; lvl++)
        {
            xpMin += 2 * (lvl * lvl) + 40;
        }
    }

    /// <summary>
    /// Subtracts level costs in order while the remainder is still 0 or more, counting every
    /// subtraction, so the result is one more than the number of fully paid levels. xp 0 gives 1
    /// and xp 42 gives 2; xp 100 gives 3, because 100 - 42 - 48 = 10 and then 10 - 58 goes
    /// negative.
    /// </summary>
    int LVLCounter()
    {
        float remainingXp = xp;
        int lvl = 1;
        int levelCount = 0;
        while (remainingXp >= 0)
        {
            remainingXp -= 2 * (lvl * lvl) + 40;
            lvl++;
            levelCount++;
            // Sets PlayerObject.level_up once the count passes the stored level; while level is
            // still 0, any call sets it.
            if (level < levelCount)
            {
                Debug.Log("LEVEL_UP");
                Debug.Log("level: " + level);
                Debug.Log("LVLhelp: " + levelCount);
                PlayerObject.level_up = true;
            }
        }
        return levelCount;
    }

    #region "Load Save Colors"
    /// <summary>
    /// Cycles the 1-based skin number through 1 to skinColors.Length (1 to 4) and paints body
    /// materials 0, 4 and 5; a skinColorNum of 0 steps to 1.
    /// </summary>
    public void nextSkinColor() {
        if (skinColorNum < skinColors.Length)
        {
            skinColorNum += 1;
        }
        else {
            skinColorNum =1 ;
        }
        GetComponent<Renderer>().materials[0].color = skinColors[skinColorNum - 1];
        GetComponent<Renderer>().materials[4].color = skinColors[skinColorNum - 1];
        GetComponent<Renderer>().materials[5].color = skinColors[skinColorNum - 1];
    }
    /// <summary>
    /// Expects a 1-based number from 1 to skinColors.Length; it repaints but does not save, which
    /// SaveSkinColor does.
    /// </summary>
    public void skinColor(int skincolor) {
        skinColorNum = skincolor;
       	GetComponent<Renderer>().materials[0].color = skinColors[skinColorNum - 1];
        GetComponent<Renderer>().materials[4].color = skinColors[skinColorNum-1];
        GetComponent<Renderer>().materials[5].color = skinColors[skinColorNum-1];
    }
    /// <summary>
    /// Cycles through 1 to hairColors.Length - 1, skipping gray at index 0: after 12 comes 1.
    /// </summary>
    public void nextHairColor() {
        if (hairColorNum < hairColors.Length - 1)
        {
            hairColorNum += 1;
        }
        else
        {
            hairColorNum = 1;
        }
        hairColor(hairColorNum);
    }
    /// <summary>
    /// When hatNum is 1 or more, hairs[1] is painted as well as the current hair, because HideHairs
    /// may show hairs[1] in place of the chosen one. hairNum must already be 1 or more. A value of
    /// 0 paints the hair objects gray but leaves hairColorNum and body material 1 unchanged.
    /// </summary>
    public void hairColor(int value) {
        if(hatNum >=1)
            hairs[1].GetComponent<Renderer>().materials[0].color = hairColors[value];

        hairs[hairNum-1].GetComponent<Renderer>().materials[0].color = hairColors[value];

        if (value != 0)
        {
            hairColorNum = value;
            GetComponent<Renderer>().materials[1].color = hairColors[value];
        }
    }

    /// <summary>
    /// Paints the current facial hair with hairColors[value] and, for a nonzero value, also records
    /// it in facialHairColorNum; facialHairNum must be 1 or more.
    /// </summary>
    public void facialHairColor(int value)
    {
        facialHairs[facialHairNum-1].GetComponent<Renderer>().materials[0].color = hairColors[value];

        if (value != 0)
        {
            facialHairColorNum = value;
            facialHairs[facialHairNum-1].GetComponent<Renderer>().materials[0].color = hairColors[facialHairColorNum];
        }
    }
    /// <summary>
    /// Steps the 1-based hair number down, wrapping from 1 to hairs.Length (9), then refreshes
    /// visibility and reapplies the current hair color.
    /// </summary>
    public void prevHair() {
        if (hairNum > 1)
        {
            hairNum -= 1;
        }
        else
        {
            hairNum = hairs.Length;
        }
        Debug.Log("hairnum: " + hairNum.ToString());
        HideHairs(hairNum - 1);
        
        hairColor(hairColorNum);
    }
    public void nextHair() {
        if (hairNum < hairs.Length)
        {
            hairNum += 1;
        }
        else { hairNum = 1; }
        Debug.Log("hairnum: " + hairNum.ToString());
        HideHairs(hairNum - 1);
        
        hairColor(hairColorNum);
    }

    /// <summary>
    /// Hides every hair object. When hatNum is 1 it shows the chosen one; with any other hatNum it
    /// shows hairs[1] only when the chosen index is 1 to 4 and otherwise leaves all hidden. For
    /// example, with hat number 3 and index 6, no hair is shown.
    /// </summary>
    void HideHairs(int activeHair) {
        for (int i = 0; i < hairs.Length; i++)
        {
            hairs[i].SetActive(false);
        }
        if(hatNum == 1)
            hairs[activeHair].SetActive(true);
        else {
            if (activeHair == 1 || activeHair == 2 || activeHair == 3 || activeHair == 4)
            {
                hairs[1].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Expects a 0-based index; exactly one facial hair object stays active.
    /// </summary>
    void HideFacialHairs(int actriveFacialHair)
    {
        for (int i = 0; i < facialHairs.Length; i++)
        {
            facialHairs[i].SetActive(false);
        }
        facialHairs[actriveFacialHair].SetActive(true);
    }

    /// <summary>
    /// Raises a stored 0 or less to 1; larger stored values must not exceed skinColors.Length.
    /// </summary>
    public void LoadSkinColor(){
        skinColorNum = SPrefs.GetInt(playerpref_skinColor);
        if (skinColorNum <= 0)
        {
            skinColorNum = 1;
        }
        GetComponent<Renderer>().materials[0].color = skinColors[skinColorNum - 1];
        GetComponent<Renderer>().materials[4].color = skinColors[skinColorNum - 1];
        GetComponent<Renderer>().materials[5].color = skinColors[skinColorNum - 1];
    }
    /// <summary>
    /// Truncates value to an int before storing; skinColorNum itself is not updated here.
    /// </summary>
    public void SaveSkinColor(float value){
        SPrefs.SetInt(playerpref_skinColor, (int)value);
    }

    /// <summary>
    /// Reads the stored hair, raises 0 or less to 1, applies visibility and then the stored hair
    /// color, which needs hairNum to be set first.
    /// </summary>
    public void LoadHair()
    {
        hairNum = SPrefs.GetInt(playerpref_hair);
        if (hairNum <= 0)
        {
            hairNum = 1;
        }
        HideHairs(hairNum - 1);
        LoadHairColor();
    }

    /// <summary>
    /// Forces the second hair object without touching storage, so a later LoadHair restores the
    /// saved choice.
    /// </summary>
    public void LoadHairHat() {
        hairNum = 2;
        HideHairs(hairNum - 1);
        LoadHairColor();
    }

    /// <summary>
    /// Besides the current selection, writes 1 under the item key joined with the number: value 3
    /// writes HAIR = 3 and HAIR3 = 1.
    /// </summary>
    public void SaveHair(int value)
    {
        SPrefs.SetInt(playerpref_hair, value);
        SPrefs.SetInt(playerpref_hair+""+value,1);
    }
    public void LoadHairColor()
    {
        // No clamp here: a stored 0 passes 0 to hairColor, which then paints only the hair objects
        // gray.
        hairColorNum = SPrefs.GetInt(playerpref_hairColor);
        hairColor(hairColorNum);
    }
    public void SaveHairColor(int value)
    {

        // Updates the field and storage but does not repaint; callers apply the color through
        // hairColor.
        hairColorNum = value;
        SPrefs.SetInt(playerpref_hairColor, hairColorNum);
    }

    public void LoadFacialHair()
    {
        facialHairNum = SPrefs.GetInt(playerpref_facialHair);
        if (facialHairNum <= 0)
        {
            facialHairNum = 1;
        }
        HideFacialHairs(facialHairNum - 1);
        LoadFacialHairColor();
    }

    /// <summary>
    /// The per-item key is built from the float's text, so 3 gives FACIALHAIR3 while the main key
    /// holds the value truncated to an int.
    /// </summary>
    public void SaveFacialHair(float value)
    {
        SPrefs.SetInt(playerpref_facialHair, (int)value);
        SPrefs.SetInt(playerpref_facialHair + "" + value, 1);
    }

    public void LoadFacialHairColor()
    {
        facialHairColorNum = SPrefs.GetInt(playerpref_facialHairColor);
        if (facialHairColorNum <= 0)
        {
            facialHairColorNum = 1;
        }
        // Recoloring is skipped when facialHairNum is 1, so the first facial hair object keeps its
        // own material color.
        if(facialHairNum > 1)
            facialHairs[facialHairNum-1].GetComponent<Renderer>().materials[0].color = hairColors[facialHairColorNum];
    }
    public void SaveFacialHairColor(int value)
    {
        facialHairColorNum = value;
        Debug.Log("FH: " + facialHairNum);
        SPrefs.SetInt(playerpref_facialHairColor, facialHairColorNum);
    }

    /// <summary>
    /// Cycles 1 to 12 like nextHairColor, but paints only when facialHairNum is above 1, and it
    /// does not save.
    /// </summary>
    public void nextFacialHairColor()
    {
        if (facialHairColorNum < hairColors.Length - 1)
        {
            facialHairColorNum += 1;
        }
        else
        {
            facialHairColorNum = 1;
        }
        if (facialHairNum > 1)
            facialHairs[facialHairNum-1].GetComponent<Renderer>().materials[0].color = hairColors[facialHairColorNum];
    }

    public void prevFacialHair()
    {
        if (facialHairNum > 1)
        {
            facialHairNum -= 1;
        }
        else
        {
            // Wraps from the first facial hair to the last (6) before visibility is refreshed.
            facialHairNum = facialHairs.Length;
        }
        HideFacialHairs(facialHairNum - 1);
        if (facialHairNum > 1)
            facialHairs[facialHairNum-1].GetComponent<Renderer>().materials[0].color = hairColors[facialHairColorNum];
    }
    public void nextFacialHair()
    {
        if (facialHairNum < facialHairs.Length)
        {
            facialHairNum += 1;
        }
        else
        {
            facialHairNum = 1;
        }
        HideFacialHairs(facialHairNum - 1);
        if (facialHairNum > 1)
            facialHairs[facialHairNum-1].GetComponent<Renderer>().materials[0].color = hairColors[facialHairColorNum];
    }

    /// <summary>
    /// A nonzero primary records both indices as the current hat colors; a primary of 0 still
    /// paints, turning material 1 gray, but leaves the fields alone. The primary goes to material 1
    /// and the secondary to material 0 of the selected hat, and hatNum must be 1 or more.
    /// </summary>
    public void hatColor(int valuePrimary, int valueSecondary)
    {
        if (valuePrimary != 0) {
            hatColorNumPrimary = valuePrimary;
            hatColorNumSecondary = valueSecondary;
        }
        
        hats[hatNum - 1].GetComponent<Renderer>().materials[1].color = kiegColors[valuePrimary];
        hats[hatNum - 1].GetComponent<Renderer>().materials[0].color = kiegColors[valueSecondary];
    }



    void HideHats(int actriveHat)
    {
        for (int i = 0; i < hats.Length; i++)
        {
            hats[i].SetActive(false);
        }
        hats[actriveHat].SetActive(true);
    }

    /// <summary>
    /// The hat is switched and colored before the hair changes. A hat number above 1 then forces
    /// the second hair object through LoadHairHat, and number 1 reloads the saved hair.
    /// </summary>
    public void prevHat()
    {
        if (hatNum > 1)
        {
            hatNum -= 1;
        }
        else
        {
            hatNum = hats.Length;
        }
        HideHats(hatNum - 1);
        hatColor(hatColorNumPrimary, hatColorNumSecondary);
        if(hatNum > 1)
            LoadHairHat();
        else
            LoadHair();
    }
    public void nextHat()
    {
        if (hatNum < hats.Length)
        {
            hatNum += 1;
        }
        else { hatNum = 1; }
        HideHats(hatNum - 1);
        hatColor(hatColorNumPrimary, hatColorNumSecondary);
        if(hatNum > 1)
            LoadHairHat();
        else
            LoadHair();
    }

    public void SaveHat(int value)
    {
        SPrefs.SetInt(playerpref_hat, value);
        SPrefs.SetInt(playerpref_hat + "" + value, 1);
    }
    public void SaveHatColor(int valuePrimary, int valueSecondary)
    {
        hatColorNumPrimary = valuePrimary;
        hatColorNumSecondary = valueSecondary;
        SPrefs.SetInt(playerpref_hatColorPrimary, hatColorNumPrimary);
        SPrefs.SetInt(playerpref_hatColorSecondary, hatColorNumSecondary);
    }
    /// <summary>
    /// Stored indices of 0 or less become 1, the color (0,0,0). The hat is repainted only when its
    /// number is above 1, so LoadHat must set hatNum first.
    /// </summary>
    public void LoadHatColor()
    {
        hatColorNumPrimary = SPrefs.GetInt(playerpref_hatColorPrimary);
        hatColorNumSecondary = SPrefs.GetInt(playerpref_hatColorSecondary);
        if (hatColorNumPrimary <= 0)
        {
            hatColorNumPrimary = 1;
        }
        if (hatColorNumSecondary <= 0)
        {
            hatColorNumSecondary = 1;
        }
        if(hatNum > 1)
            hatColor(hatColorNumPrimary, hatColorNumSecondary);
    }

    /// <summary>
    /// The hair is loaded before the hats are switched, and LoadHatColor runs last because it
    /// checks hatNum.
    /// </summary>
    public void LoadHat()
    {
        hatNum = SPrefs.GetInt(playerpref_hat);
        if (hatNum <= 0)
        {
            hatNum = 1;
        }
        if(hatNum > 1)
            LoadHairHat();
        else
            LoadHair();
        
        HideHats(hatNum-1);
        
        LoadHatColor();
    }

    

    /// <summary>
    /// Works like hatColor and also paints body material 3 with the secondary color, so the body
    /// and the pants share that color.
    /// </summary>
    public void pantsColor(int valuePrimary, int valueSecondary)
    {
        if(valuePrimary != 0 ){
            pantsColorNumPrimary = valuePrimary;
            pantsColorNumSecondary = valueSecondary;
        }

        pants[pantsNum - 1].GetComponent<Renderer>().materials[1].color = kiegColors[valuePrimary];
        pants[pantsNum - 1].GetComponent<Renderer>().materials[0].color = kiegColors[valueSecondary];
        GetComponent<Renderer>().materials[3].color = kiegColors[valueSecondary];
    }

    void HidePants(int actrivePant)
    {
        for (int i = 0; i < pants.Length; i++)
        {
            pants[i].SetActive(false);
        }
        pants[actrivePant].SetActive(true);
    }

    public void prevPants()
    {
        if (pantsNum > 1)
        {
            pantsNum -= 1;
        }
        else
        {
            pantsNum = pants.Length;
        }
        HidePants(pantsNum - 1);
        pantsColor(pantsColorNumPrimary, pantsColorNumSecondary);
    }
    public void nextPants()
    {
        if (pantsNum < pants.Length)
        {
            pantsNum += 1;
        }
        else { pantsNum = 1; }
        HidePants(pantsNum - 1);
        pantsColor(pantsColorNumPrimary, pantsColorNumSecondary);
    }

    public void SavePants(int value)
    {
        SPrefs.SetInt(playerpref_pants, value);
        SPrefs.SetInt(playerpref_pants + "" + value, 1);
    }

    public void SavePantsColor(int valuePrimary, int valueSecondary)
    {
        pantsColorNumPrimary = valuePrimary;
        pantsColorNumSecondary = valueSecondary;
        SPrefs.SetInt(playerpref_pantsColorPrimary, pantsColorNumPrimary);
        SPrefs.SetInt(playerpref_pantsColorSecondary, pantsColorNumSecondary);
    }
    public void LoadPantsColor()
    {
        Debug.Log("PANTSCOLOR");
        pantsColorNumPrimary = SPrefs.GetInt(playerpref_pantsColorPrimary);
        pantsColorNumSecondary = SPrefs.GetInt(playerpref_pantsColorSecondary);
        if (pantsColorNumPrimary <= 0)
        {
            pantsColorNumPrimary = 1;
            Debug.Log("PANTSCOLOR2");
        }
        if (pantsColorNumSecondary <= 0)
        {
            pantsColorNumSecondary = 1;
        }

        if (pantsNum > 1)
            pantsColor(pantsColorNumPrimary, pantsColorNumSecondary);



        // Body material 3 is painted even when pantsNum is 1, while the pants object itself is
        // recolored only for numbers above 1.
        GetComponent<Renderer>().materials[3].color = kiegColors[pantsColorNumSecondary];
    }

    /// <summary>
    /// The selection comes before LoadPantsColor, because whether it repaints depends on pantsNum.
    /// </summary>
    public void LoadPants(){

        pantsNum = SPrefs.GetInt(playerpref_pants);
        if (pantsNum <= 0)
        {
            pantsNum = 1;
        }

        HidePants(pantsNum-1);

        LoadPantsColor();


    }

    /// <summary>
    /// Paints both shoes of the pair, the primary on material 1 and the secondary on material 0;
    /// shoeNum must be 1 to 5.
    /// </summary>
    public void shoeColor(int valuePrimary, int valueSecondary)
    {
        if(valuePrimary != 0 ){
            shoeColorNumPrimary = valuePrimary;
            shoeColorNumSecondary = valueSecondary;
        }

        shoes[shoeNum - 1][0].GetComponent<Renderer>().materials[1].color = kiegColors[valuePrimary];
        shoes[shoeNum - 1][1].GetComponent<Renderer>().materials[1].color = kiegColors[valuePrimary];
        shoes[shoeNum - 1][0].GetComponent<Renderer>().materials[0].color = kiegColors[valueSecondary];
        shoes[shoeNum - 1][1].GetComponent<Renderer>().materials[0].color = kiegColors[valueSecondary];
    }

    /// <summary>
    /// Turns off both shoes of every pair, then turns on both shoes of the chosen 0-based pair.
    /// </summary>
    void HideShoes(int actriveShoe)
    {

        for (int i = 0; i < shoes.Length; i++)
        {
            shoes[i][0].SetActive(false);
            shoes[i][1].SetActive(false);
        }
        shoes[actriveShoe][0].SetActive(true);
        shoes[actriveShoe][1].SetActive(true);
    }

    public void prevShoe()
    {
        if (shoeNum > 1)
        {
            shoeNum -= 1;
        }
        else
        {
            shoeNum = shoes.Length;
        }
        HideShoes(shoeNum - 1);
        shoeColor(shoeColorNumPrimary, shoeColorNumSecondary);
    }
    public void nextShoe()
    {
        if (shoeNum < shoes.Length)
        {
            shoeNum += 1;
        }
        else { shoeNum = 1; }
        HideShoes(shoeNum - 1);
        shoeColor(shoeColorNumPrimary, shoeColorNumSecondary);
    }

    public void SaveShoe(int value)
    {
        SPrefs.SetInt(playerpref_shoe, value);
        SPrefs.SetInt(playerpref_shoe + "" + value, 1);
    }

    public void SaveShoeColor(int valuePrimary, int valueSecondary)
    {
        shoeColorNumPrimary = valuePrimary;
        shoeColorNumSecondary = valueSecondary;
        SPrefs.SetInt(playerpref_shoeColorPrimary, shoeColorNumPrimary);
        SPrefs.SetInt(playerpref_shoeColorSecondary, shoeColorNumSecondary);
    }
    public void LoadShoeColor()
    {
        shoeColorNumPrimary = SPrefs.GetInt(playerpref_shoeColorPrimary);
        shoeColorNumSecondary = SPrefs.GetInt(playerpref_shoeColorSecondary);
        if (shoeColorNumPrimary <= 0)
        {
            shoeColorNumPrimary = 1;
        }
        if (shoeColorNumSecondary <= 0)
        {
            shoeColorNumSecondary = 1;
        }

        if (shoeNum > 1)
            shoeColor(shoeColorNumPrimary, shoeColorNumSecondary);
    }

    public void LoadShoes()
    {

        shoeNum = SPrefs.GetInt(playerpref_shoe);
        if (shoeNum <= 0)
        {
            shoeNum = 1;
        }

        HideShoes(shoeNum - 1);
        LoadShoeColor();

    }

    /// <summary>
    /// Same rules as hatColor, applied to the selected sunglasses.
    /// </summary>
    public void sunglassColor(int valuePrimary, int valueSecondary)
    {
        if (valuePrimary != 0){
            sunglassColorNumPrimary = valuePrimary;
            sunglassColorNumSecondary = valueSecondary;
        }

        sunglasses[sunglassNum - 1].GetComponent<Renderer>().materials[1].color = kiegColors[valuePrimary];
        sunglasses[sunglassNum - 1].GetComponent<Renderer>().materials[0].color = kiegColors[valueSecondary];
    }

    void HideSunglasses(int activeSunglass)
    {
        for (int i = 0; i < sunglasses.Length; i++)
        {
            sunglasses[i].SetActive(false);
        }
        Debug.Log("ACTIVESUNGLASS: " + activeSunglass);
        sunglasses[activeSunglass].SetActive(true);
    }

    public void prevSunglass()
    {
        if (sunglassNum > 1)
        {
            sunglassNum -= 1;
        }
        else
        {
            sunglassNum = sunglasses.Length;
        }
        HideSunglasses(sunglassNum - 1);
        sunglassColor(sunglassColorNumPrimary, sunglassColorNumSecondary);
    }
    public void nextSunglass()
    {
        if (sunglassNum < sunglasses.Length)
        {
            sunglassNum += 1;
        }
        else { sunglassNum = 1; }
        HideSunglasses(sunglassNum - 1);
        sunglassColor(sunglassColorNumPrimary, sunglassColorNumSecondary);
    }

    public void SaveSunglass(int value)
    {
        SPrefs.SetInt(playerpref_sunglass, value);
        SPrefs.SetInt(playerpref_sunglass + "" + value, 1);
    }

    public void SaveSunglassColor(int valuePrimary, int valueSecondary)
    {
        sunglassColorNumPrimary = valuePrimary;
        sunglassColorNumSecondary = valueSecondary;
        SPrefs.SetInt(playerpref_sunglassColorPrimary, sunglassColorNumPrimary);
        SPrefs.SetInt(playerpref_sunglassColorSecondary, sunglassColorNumSecondary);
    }
    public void LoadSunglassColor()
    {
        sunglassColorNumPrimary = SPrefs.GetInt(playerpref_sunglassColorPrimary);
        sunglassColorNumSecondary = SPrefs.GetInt(playerpref_sunglassColorSecondary);
        if (sunglassColorNumPrimary <= 0)
        {
            sunglassColorNumPrimary = 1;
        }
        if (sunglassColorNumSecondary <= 0)
        {
            sunglassColorNumSecondary = 1;
        }
        if(sunglassNum > 1)
            sunglassColor(sunglassColorNumPrimary, sunglassColorNumSecondary);
    }
    /// <summary>
    /// Same order as LoadShoes: select, show, then load the colors, which repaint only for a number
    /// above 1.
    /// </summary>
    public void LoadSunglasses()
    {
        sunglassNum = SPrefs.GetInt(playerpref_sunglass);
        if (sunglassNum <= 0)
        {
            sunglassNum = 1;
        }

        HideSunglasses(sunglassNum - 1);

        LoadSunglassColor();
    }

    #endregion

    public string get_playerName()
	{
		return SPrefs.GetString(playerpref_PlayerName);
	}
	
	public void set_playerName(string value)
	{
		SPrefs.SetString(playerpref_PlayerName,value);
	}

    public int load_edzes_fekvotamasz()
    {
        return SPrefs.GetInt(playerpref_edzes_fekvotamasz);
    }

    /// <summary>
    /// Updates the field and storage together, while load_edzes_fekvotamasz only returns the stored
    /// value.
    /// </summary>
    public void set_edzes_fekvotamasz(int value)
    {
        fekvotamasz = value;
        SPrefs.SetInt(playerpref_edzes_fekvotamasz, value);
    }

    //----------
    #region "Balls Girls Edzestervek"
    public bool load_noAds() {
        return SPrefs.GetBool(playerpref_noAds);
    }

    public void set_noAds(bool value) {
        noAds = value;
        SPrefs.SetBool(playerpref_noAds, value);
    }

    /// <summary>
    /// The new bool[5] is replaced by whatever PlayerPrefsX returns, so the length of the result
    /// comes from storage and not from this allocation; load_Girls and load_Edzestervek behave the
    /// same way.
    /// </summary>
    public bool[] load_Balls()
    {
        bool[] ballsEnabled = new bool[5];
        ballsEnabled = PlayerPrefsX.GetBoolArray(playerpref_BALLS);
        return ballsEnabled;
    }
    /// <summary>
    /// Writes five false entries under the BALLS key, overwriting any stored array.
    /// </summary>
    public void save_BallsDefault()
    {
        bool[] ballsEnabled = new bool[5];

        for (int i = 0; i < ballsEnabled.Length; i++)
        {
            ballsEnabled[i] = false;
        }
        PlayerPrefsX.SetBoolArray(playerpref_BALLS, ballsEnabled);
    }
    public void save_Balls(bool[] ballsEnabled)
    {
        PlayerPrefsX.SetBoolArray(playerpref_BALLS, ballsEnabled);
    }

    public bool[] load_Girls()
    {
        bool[] girlsFelszedve = new bool[20];
        girlsFelszedve = PlayerPrefsX.GetBoolArray(playerpref_GIRLS);
        return girlsFelszedve;
    }

    /// <summary>
    /// Writes twenty false entries under the GIRLS key, overwriting any stored array.
    /// </summary>
    public void save_GirlsDefault()
    {
        bool[] girlsFelszedve = new bool[20];
        for (int i = 0; i < girlsFelszedve.Length; i++)
        {
            girlsFelszedve[i] = false;
        }
        PlayerPrefsX.SetBoolArray(playerpref_GIRLS, girlsFelszedve);
    }
    public void save_Girls(bool[] girlsFelszedve)
    {
        PlayerPrefsX.SetBoolArray(playerpref_GIRLS, girlsFelszedve);
    }

    public bool[] load_Edzestervek()
    {
        bool[] edzestervekArray = new bool[9];
        edzestervekArray = PlayerPrefsX.GetBoolArray(playerpref_EDZESTERVEK);
        return edzestervekArray;
    }
    /// <summary>
    /// Writes nine false entries under the EDZESTERVEK key, overwriting any stored array.
    /// </summary>
    public void save_EdzestervekDefault()
    {
        bool[] edzetervekArray = new bool[9];
        for (int i = 0; i < edzetervekArray.Length; i++)
        {
            edzetervekArray[i] = false;
        }
        PlayerPrefsX.SetBoolArray(playerpref_EDZESTERVEK, edzetervekArray);
    }
    public void save_Edzestrevek(bool[] edzetervekArray)
    {
        PlayerPrefsX.SetBoolArray(playerpref_EDZESTERVEK, edzetervekArray);
    }
    #endregion

    #region "Settings"
    public int load_quality() {
        return SPrefs.GetInt(playerpref_quality);
    }

    public void set_quality(int value){
        quality = value;
        SPrefs.SetInt(playerpref_quality, value);
    }

    public float load_music()
    {
        return SPrefs.GetFloat(playerpref_music);
    }

    /// <summary>
    /// Stores the level and updates the field but does not call GameLogic.setMusicVolume;
    /// loadCharacter passes the level to GameLogic only at load time.
    /// </summary>
    public void set_music(float value)
    {
        music = value;
        SPrefs.SetFloat(playerpref_music, value);
    }

    public float load_sfx()
    {
        return SPrefs.GetFloat(playerpref_sfx);
    }

    public void set_sfx(float value)
    {
        sfx = value;
        SPrefs.SetFloat(playerpref_sfx, value);
    }
    #endregion

    /// <summary>
    /// Sets all 17 body values to the same rising level. Each call adds 10 to szint_mertek, so
    /// starting from 1 the calls give 11, 21 and so on; from the tenth call (101) the setters clamp
    /// to 100 while szint_mertek keeps growing. Each assignment saves through its setter. Face
    /// values and xp are untouched, so load_Xp must be called to refresh the level.
    /// </summary>
    public void XXX() {
        start = false;
        szint_mertek += 10;
        szint = szint_mertek;

        abs = szint;
        neck = szint;
        back = szint;
        hip = szint;

        left_shoulder = szint;
        left_biceps = szint;
        left_triceps = szint;
        left_forearm = szint;
        left_calf = szint;
        left_thigh = szint;

        chest = szint;

        right_shoulder = szint;
        right_biceps = szint;
        right_triceps = szint;
        right_forearm = szint;
        right_calf = szint;
        right_thigh = szint;
    }

    public void load_noHuman()
    {
    }
    /// <summary>
    /// Passing true deactivates the parent object and false activates it, so the flag means hide.
    /// </summary>
    public void showHide_noHuman(bool active)
    {
        transform.parent.gameObject.SetActive(!active);
    }
}
