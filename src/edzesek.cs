/*
 * Drives a panel of nine unlockable entries. Each entry is an edzesek_item holding a header, two
 * descriptions, a price, a diamond amount, its own header label and a checkmark. OnEnable loads
 * the unlock flags and runs TextBeallit for every index, so each entry's header or checkmark
 * matches its flag. It then runs it once more for the selected index, so the shared detail labels
 * show that entry. TextBeallit fills those labels, then AllGombBeallit picks a per-index
 * GombBeallit method that either marks the entry owned or shows the unlock button with the
 * player's current stat values. buttonClick changes the selection, and UnLock records it, saves it
 * and redraws.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class edzesek : MonoBehaviour {

	public playerObject PlayerObject;
	public gameLogic GameLogic;

	public Text txt_fejlec;
	public Text txt_leiras1;
	public Text txt_leiras1_kicsi;
	public Text txt_leiras2;
	public Text txt_leiras2_kicsi;
	public Text txt_price;
	public Text txt_diamond;
	public Button btn_unlock;
    public GameObject go_price;

	/// <summary>
	/// Index of the selected entry, 0 to 8. It stays on the component between enables, so reopening
	/// the panel shows the last selection, and UnLock acts on it.
	/// </summary>
	private int EdzesekNum;

	public edzesek_item edzesek_item1;
	public edzesek_item edzesek_item2;
	public edzesek_item edzesek_item3;
	public edzesek_item edzesek_item4;
	public edzesek_item edzesek_item5;
	public edzesek_item edzesek_item6;
	public edzesek_item edzesek_item7;
	public edzesek_item edzesek_item8;
	public edzesek_item edzesek_item9;
	private edzesek_item[] edzesek_items;

	/// <summary>
	/// One unlock flag per entry index. OnEnable replaces this array with the loaded one, so the
	/// nine-element initializer only matters before the first enable.
	/// </summary>
	public bool[] EdzesTervek = new bool[9];

	void Start () 
	{

	}

	void OnEnable()
	{

		PlayerObject.GameLogic.SFX.PopupOpen();
		EdzesTervek = PlayerObject.Player.load_Edzestervek ();
		// This array is rebuilt before any TextBeallit call because each of those calls indexes
		// it. Slot i pairs with flag i and with GombBeallit i.
		edzesek_items = new[] { edzesek_item1, edzesek_item2, edzesek_item3, edzesek_item4, edzesek_item5, edzesek_item6, edzesek_item7, edzesek_item8, edzesek_item9 };

		// Each pass overwrites the same shared detail labels, so what this loop leaves behind is
		// each entry's header or checkmark state. The call after the loop restores the details for
		// the selection.
		for (int i = 0; i <= 8; i++) 
		{
			TextBeallit (i);
		}
		TextBeallit (EdzesekNum);
	}

	void OnDisable()
	{
		PlayerObject.GameLogic.SFX.PopupClose ();
	}

	public void UnLock()
	{
		PlayerObject.GameLogic.SFX.PopupMoney();
		// Hands the selected entry's price and diamond amount to PlayerObject through moneyplus
		// and diamondplus, as they stand.
		PlayerObject.moneyplus = edzesek_items[EdzesekNum].price;
		PlayerObject.diamondplus = edzesek_items[EdzesekNum].diamond;

		Debug.Log ("EDZESTERVEK: " + EdzesTervek);
		// The flag is set before saving so that the stored array includes this unlock.
		EdzesTervek [EdzesekNum] = true;
		PlayerObject.Player.save_Edzestrevek (EdzesTervek);

		btn_unlock.gameObject.SetActive (false);

		for (int i = 0; i <= 8; i++) 
		{
			TextBeallit (i);
		}

		EdzesTervek[EdzesekNum] = true;
		TextBeallit (EdzesekNum);
	}

	/// <summary>
	/// value must be 0 to 8, or the array index throws. The small readout labels are filled later
	/// by the GombBeallit methods, not here.
	/// </summary>
	void TextBeallit(int value)
	{
		txt_fejlec.text = edzesek_items[value].fejlec;

		txt_leiras1.text = edzesek_items[value].leiras1;
		txt_leiras2.text = edzesek_items[value].leiras2;
		txt_price.text = edzesek_items[value].price.ToString ();
		txt_diamond.text = edzesek_items[value].diamond.ToString();

		AllGombBeallit (value);
	}

	/// <summary>
	/// A value outside 0 to 8 matches no case and leaves the button and checkmarks as they were.
	/// </summary>
	void AllGombBeallit(int AllgombValue)
	{
		switch (AllgombValue) { 
		case 0:
			GombBeallit0 ();
			break;
		case 1:
			GombBeallit1 ();
			break;
		case 2:
			GombBeallit2 ();
			break;
		case 3:
			GombBeallit3 ();
			break;
		case 4:
			GombBeallit4 ();
			break;
		case 5:
			GombBeallit5 ();
			break;
		case 6:
			GombBeallit6 ();
			break;
		case 7:
			GombBeallit7 ();
			break;
		case 8:
			GombBeallit8 ();
			break;
		}
	}

	/// <summary>
	/// Owned state: swaps the entry's header label for its checkmark, hides the unlock button and
	/// price, and clears both readouts.
	/// </summary>
	void GombMegvan(int gombNum)
	{
		edzesek_items [gombNum].txt_fejlec.gameObject.SetActive (false);
		edzesek_items [gombNum].go_pipa.SetActive (true);
		btn_unlock.gameObject.SetActive (false);
		go_price.SetActive (false);
        txt_leiras1_kicsi.text = String.Empty;
        txt_leiras2_kicsi.text = String.Empty;
    }

	/// <summary>
	/// Not-owned state. The caller fills the readouts and decides whether the unlock button is
	/// interactable.
	/// </summary>
	void GombNincsMeg(int gombNum)
	{
		go_price.SetActive (true);
		edzesek_items [gombNum].txt_fejlec.gameObject.SetActive (true);
		edzesek_items [gombNum].go_pipa.SetActive (false);
		btn_unlock.gameObject.SetActive (true);

	}

	void GombBeallit0()
	{
		if(EdzesTervek [0])
		{
			GombMegvan (0);
		}
		else
		{
			GombNincsMeg (0);
			txt_leiras1_kicsi.text = "now: " + PlayerObject.Player.chest.ToString() + "%";
            txt_leiras2_kicsi.text = String.Empty;

            // The threshold is inclusive: chest 20 shows "now: 20%" with the button enabled, while
            // 19.5 disables it.
            if (PlayerObject.Player.chest >= 20f) 
			{
				btn_unlock.interactable = true;
			}
			else
			{
				btn_unlock.interactable = false;
			}

		}
	}

	void GombBeallit1()
	{
		if(EdzesTervek [1])
		{
			GombMegvan (1);
		}
		else
		{
			GombNincsMeg (1);
			txt_leiras1_kicsi.text = "now: " + PlayerObject.Player.left_thigh.ToString() + "%";
            txt_leiras2_kicsi.text = String.Empty;

            if (PlayerObject.Player.left_thigh >= 40f) 
			{
				btn_unlock.interactable = true;
			}
			else
			{
				btn_unlock.interactable = false;
			}
		}
	}

	void GombBeallit2()
	{
		if(EdzesTervek [2])
		{
			GombMegvan (2);
		}
		else
		{
			GombNincsMeg (2);
			txt_leiras1_kicsi.text = "now:" + PlayerObject.Player.abs.ToString()+ "%";
            txt_leiras2_kicsi.text = String.Empty;
            if (PlayerObject.Player.abs >= 60f) 
			{
				btn_unlock.interactable = true;
			}
			else
			{
				btn_unlock.interactable = false;
			}
		}
	}

	void GombBeallit3()
	{
		if(EdzesTervek [3])
		{
			GombMegvan (3);
		}
		else
		{
			GombNincsMeg (3);
			txt_leiras1_kicsi.text = "now: " + PlayerObject.Player.left_biceps.ToString()+ "%";
			txt_leiras2_kicsi.text = "now: " + PlayerObject.Player.left_triceps.ToString()+ "%";

			// Both values must pass, so biceps 30 with triceps 15 leaves the button disabled.
			if (PlayerObject.Player.left_biceps >= 20f && PlayerObject.Player.left_triceps >= 20f) 
			{
				btn_unlock.interactable = true;
			}
			else
			{
				btn_unlock.interactable = false;
			}
		}
	}
	void GombBeallit4()
	{
		if(EdzesTervek [4])
		{
			GombMegvan (4);
		}
		else
		{
			GombNincsMeg (4);
			txt_leiras1_kicsi.text = "now: " + PlayerObject.Player.left_shoulder.ToString() + "%";
			txt_leiras2_kicsi.text = "now: " + PlayerObject.Player.abs.ToString() + "%";
			if (PlayerObject.Player.left_shoulder >= 30f && PlayerObject.Player.abs >= 25f) 
			{
				btn_unlock.interactable = true;
			}
			else
			{
				btn_unlock.interactable = false;
			}
		}
	}
	void GombBeallit5()
	{
		if(EdzesTervek [5])
		{
			GombMegvan (5);
		}
		else
		{
			GombNincsMeg (5);
			txt_leiras1_kicsi.text = "now: " + PlayerObject.Player.left_thigh.ToString()+ "%";
			txt_leiras2_kicsi.text = "now: " + PlayerObject.Player.left_calf.ToString()+ "%";

			if (PlayerObject.Player.left_thigh >= 60f && PlayerObject.Player.left_calf >= 60f) 
			{
				btn_unlock.interactable = true;
			}
			else
			{
				btn_unlock.interactable = false;
			}

		}
	}
	void GombBeallit6()
	{
		if(EdzesTervek [6])
		{
			GombMegvan (6);
		}
		else
		{
			GombNincsMeg (6);
			txt_leiras1_kicsi.text = "now: " + PlayerObject.Player.back.ToString() + "%";
			txt_leiras2_kicsi.text = "now: " + PlayerObject.Player.neck.ToString() + "%";
			if (PlayerObject.Player.back >= 70f && PlayerObject.Player.neck >= 70f) 
			{
				btn_unlock.interactable = true;
			}
			else
			{
				btn_unlock.interactable = false;
			}
		}
	}

	void GombBeallit7()
	{
		if(EdzesTervek [7])
		{
			GombMegvan (7);
		}
		else
		{
			GombNincsMeg (7);
			txt_leiras1_kicsi.text = String.Empty;
			txt_leiras2_kicsi.text = String.Empty;

			// There are no readouts here, so the button state comes only from
			// GameLogic.MusclesX_folott with 79; the next entry uses 99.
			if (GameLogic.MusclesX_folott (79)) 
			{
				btn_unlock.interactable = true;
			}
			else
			{
				btn_unlock.interactable = false;
			}
		}
	}
	void GombBeallit8()
	{
		if(EdzesTervek [8])
		{
			GombMegvan (8);
		}
		else
		{
			GombNincsMeg (8);
			txt_leiras1_kicsi.text = String.Empty;
			txt_leiras2_kicsi.text = String.Empty;
			if (GameLogic.MusclesX_folott (99)) 
			{
				btn_unlock.interactable = true;
			}
			else
			{
				btn_unlock.interactable = false;
			}
		}
	}





	/// <summary>
	/// Stores the index for UnLock and redraws the details. The same 0 to 8 range applies.
	/// </summary>
	public void buttonClick(int value)
	{
		PlayerObject.GameLogic.SFX.PopupClick ();
		EdzesekNum = value;
		TextBeallit(value);
	}
}

/// <summary>
/// Plain data and label references for one entry, read by edzesek, with no behavior of its own.
/// </summary>
public class edzesek_item : MonoBehaviour
{
	public string fejlec;
	public string leiras1;
	public string leiras2;
	public int price;
	public int diamond;

	public Text txt_fejlec;

	public GameObject go_pipa;

	void Start()
	{
		
	}

	void Update()
	{
		
	}
}
