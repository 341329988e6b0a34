/*
 * Keeps a record for each upgrade and level in SPrefs as "megvan_stars_diamond" under keys such as
 * "UPGRADE1_LEVEL3", opens the upgrade panel and a buy prompt, and charges diamonds when a level
 * is bought.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class upgrade : MonoBehaviour {

	public playerObject PlayerObject;
	public Text txt_Headline;

	string playerpref_upgrade = "UPGRADE";

	public int upgradeNumber;
	public int upgradeLevel;

	public GameObject go_buyLevel;
	public Text txt_buyLevel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Splits the stored string on '_' and parses each part, returning [megvan, stars_number,
	/// diamond_number]; a non-numeric part throws FormatException.
	/// </summary>
	public int[] LoadUpgrade(int upgrade_number, int level_number) {
		string s = SPrefs.GetString (playerpref_upgrade + upgrade_number + "_LEVEL" + level_number);

		return s.Split ('_').Select (int.Parse).ToArray ();
	}

	public void SaveUpgrade(int upgrade_number, int level_number, int megvan, int stars_number, int diamond_number) {
		SPrefs.SetString (playerpref_upgrade + upgrade_number + "_LEVEL" + level_number, megvan + "_" + stars_number + "_" + diamond_number);
	}

	/// <summary>
	/// Seeds upgrades 1 and 2 alike: level 1 has megvan 1 and 2 stars, and levels 2 to 5 have
	/// megvan 0 and cost 1, 2, 3 and 5 diamonds.
	/// </summary>
	public void SaveUpgrade1() {
		SaveUpgrade (1,1,1,2,0);
		SaveUpgrade (1,2,0,0,1);
		SaveUpgrade (1,3,0,0,2);
		SaveUpgrade (1,4,0,0,3);
		SaveUpgrade (1,5,0,0,5);

		SaveUpgrade (2,1,1,2,0);
		SaveUpgrade (2,2,0,0,1);
		SaveUpgrade (2,3,0,0,2);
		SaveUpgrade (2,4,0,0,3);
		SaveUpgrade (2,5,0,0,5);
	}

	public void showUpgrades(int edzesTipus) {
		upgradeNumber = edzesTipus;

		switch (upgradeNumber) {
		case 1:
			txt_Headline.text = "FEKVŐTÁMASZ";
			break;
		case 2:
			txt_Headline.text = "HÚZODSZKODÁS";
			break;
		}

		this.gameObject.SetActive (true);
	}

	public void showBuyLevel (int upgrade_number, int level_number) {
		upgradeNumber = upgrade_number;
		upgradeLevel = level_number;

		int[] tmp = LoadUpgrade (upgrade_number, level_number);
		// The price is element 2 of the record.
		txt_buyLevel.text = "BIZTOS HOGY MEGVESZED " + tmp[2] + " DIAMONDÉRT?";

		go_buyLevel.SetActive (true);
	}

	/// <summary>
	/// Depends on the upgradeNumber and upgradeLevel stored by showBuyLevel. A price of 3 sets
	/// diamondplus to -3, and the record becomes "1_0_0". The panel is then turned off and reopened
	/// to show the change.
	/// </summary>
	public void buyLevel() {
		int[] tmp = LoadUpgrade (upgradeNumber, upgradeLevel);
		PlayerObject.diamondplus = -tmp[2];
		SaveUpgrade (upgradeNumber, upgradeLevel, 1, 0, 0);
		go_buyLevel.SetActive (false);

		this.gameObject.SetActive (false);
		showUpgrades (upgradeNumber);
	}
}
