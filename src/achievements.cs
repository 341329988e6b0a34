/*
 * Unlocks achievement buttons each time the panel is enabled, reading progress from the shared
 * gameLogic, and plays the popup open and close sounds as the panel shows and hides. Each
 * condition only sets interactable to true, so nothing here locks a button again once it is
 * unlocked.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;


public class achievements : MonoBehaviour {

    public gameLogic GameLogic;

    public Button btn1;
    public Button btn2;
    public Button btn3;
    public Button btn4;
    public Button btn5;
    public Button btn6;
    public Button btn7;
    public Button btn8;
    public Button btn9;
    public Button btn10;
    public Button btn11;
    public Button btn12;
    public Button btn13;
    public Button btn14;
    public Button btn15;
    public Button btn16;
    public Button btn17;
    public Button btn18;

    void Start()
    {



    }

    void Update()
    {


    }

    void OnEnable()
    {
        GameLogic.SFX.PopupOpen();



        // A fekvotamasz value of 10 or more unlocks the first button.
        if (GameLogic.PlayerObject.Player.fekvotamasz >= 10)
            btn1.interactable = true;

        // Girls is read up to index 16, so it needs at least 17 entries, or the lookup throws and
        // the remaining buttons are left unchecked. The mapping is not in order: btn2 and btn3 use
        // 14 and 13, btn5 to btn7 use 0 to 2, btn8 to btn16 use 4 to 12, and index 3 unlocks
        // nothing.
        if (GameLogic.Girls[14])
            btn2.interactable = true;

        if (GameLogic.Girls[13])
            btn3.interactable = true;

        // Requires exactly 5, so a ball_count of 4 or 6 leaves btn4 as it was.
        if (GameLogic.ball_count == 5)
            btn4.interactable = true;

        if (GameLogic.Girls[0])
            btn5.interactable = true;

        if (GameLogic.Girls[1])
            btn6.interactable = true;

        if (GameLogic.Girls[2])
            btn7.interactable = true;

        if (GameLogic.Girls[4])
            btn8.interactable = true;

        if (GameLogic.Girls[5])
            btn9.interactable = true;

        if (GameLogic.Girls[6])
            btn10.interactable = true;

        if (GameLogic.Girls[7])
            btn11.interactable = true;

        if (GameLogic.Girls[8])
            btn12.interactable = true;

        if (GameLogic.Girls[9])
            btn13.interactable = true;

        if (GameLogic.Girls[10])
            btn14.interactable = true;

        if (GameLogic.Girls[11])
            btn15.interactable = true;

        if (GameLogic.Girls[12])
            btn16.interactable = true;

        if (GameLogic.Girls[15])
            btn17.interactable = true;

        if (GameLogic.Girls[16])
            btn18.interactable = true;
    }

    void OnDisable()
    {
        GameLogic.SFX.PopupClose();
    }
}
