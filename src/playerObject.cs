/*
 * Holds references that other scripts share: the player, the canvas whose render mode the pants
 * screen switches, game logic, the equipment GameObjects, and the money, diamond and stat values.
 * It has no behavior of its own. The pants shop, for example, compares prices against money and
 * writes purchases into moneyplus, and the creator writes healthplus and moneyplus.
 */
using UnityEngine;
using UnityEngine.UI;
using ExaGames.Common;

public class playerObject : MonoBehaviour {

public player Player;
public Canvas CanvasX;

public LivesManager lm;

public gameLogic GameLogic;

public GameObject go_player_tohide;
public GameObject go_nohuman_tohide;

public upgrade Upgrade;
public nutrition Nutrition;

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
/// Starting balances; the pants shop treats a price equal to money as affordable.
/// </summary>
public float money = 100;
public float diamond = 5;

public Text text_xp;
public Text text_level;

[SerializeField]
public stat health;
/// <summary>
/// Other scripts write pending amounts here, e.g. healthplus 100 from the creator; this class does
/// not apply them itself.
/// </summary>
public int healthplus;

[SerializeField]
public stat xp_stat;

public int moneyplus;

public int diamondplus;

[SerializeField]
public Text txt_money;

[SerializeField]
public Text txt_diamond;

public script_HUD ScriptXP;

public bool level_up;

void Start () {
	
}

void Update () {
}
}
