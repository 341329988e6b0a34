/*
 * Fills an equipment upgrade panel from kondigep and itemLevel, and opens or closes the panel
 * while setting the player's collision flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class upgradeItem : MonoBehaviour
{
	public GameObject go_upgrade;
	public Text UpgradeLabelText;
	public Text UpgradeNow;
	public Text UpgradeText;
	public GameObject img_new;

	string upgradeLabel;
	public int kondigep;
	int itemLevel;

	void Start()
	{
		fillUpgradeItem();
	}

	void Update()
	{
	}

	public void fillUpgradeItem()
	{
		img_new.SetActive (false);
		
		// Only kondigep 1 and 2 set a label and fill the texts; other values leave them as they
		// were.
		switch(kondigep)
		{
			case 1:
			upgradeLabel="CHEST";
			fill(kondigep);
			break;

			case 2:
			upgradeLabel="CHEST 45";
			fill(kondigep);
			break;
		}
	}

	public void fill(int itemlevel)
	{
		UpgradeLabelText.text = upgradeLabel;
		UpgradeNow.text = "LEVEL " + itemLevel;

		// Level 0 offers the first purchase with the new badge and 5 is the cap. Any other level n
		// offers n + 1, so 2 gives "UPGRADE TO LEVEL 3".
		if(itemLevel==0)
		{
			UpgradeText.text = "BUY LEVEL 1";
			img_new.SetActive (true);
		}
		else if ( itemLevel==5)
		{
			UpgradeText.text="MAXIMUM";
		}
		else
		{
			UpgradeText.text = "UPGRADE TO\nLEVEL " + (itemLevel+1);
		}
	}

	public void upgrade()
	{
		if (itemLevel == 5) {
		}
		else
		{
			switch(kondigep)
			{
				case 1:
					break;
				case 2:
					break;
			}
			fillUpgradeItem();
		}
	}

	public void closeUpgrade()
	{
		go_upgrade.SetActive(false);
		player.isCollide= false;
		player.isEnterOnObject=false;
	}


	public void showUpgrade()
	{
		Debug.Log("SHOW UPGRADE");
		player.isCollide=true;
		player.isEnterOnObject=true;

		go_upgrade.SetActive(true);
		fillUpgradeItem();
	}
}
