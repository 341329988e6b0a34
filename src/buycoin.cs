/*
 * Coin shop panel: Start fills in the store price labels, showBuyCoin opens the panel, and each
 * buy button hands its purchase to IAPManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class buycoin : MonoBehaviour {
	public IAPManager iapManager;
	public Text txt_Coin_Big;
	public Text txt_diamond;

	public Text txt_Coin_Big_Value;
	public Text txt_diamond_Value;

	public Text txt_Coin_Big_Price;
	public Text txt_diamond_Price;
	public Text txt_noads_Price;

	public Button btn_no_ads;

	public GameObject go_levelSelector;
	public GameObject go_playerDatas;


	void Start () {
		// If the store has not finished initializing, the price labels keep their authored text.
		if (iapManager.m_StoreController == null)
			return;
		txt_Coin_Big_Price.text = iapManager.m_StoreController.products.WithID(iapManager.PRODUCT_GOLD_BIG).metadata.localizedPriceString;
		txt_diamond_Price.text = iapManager.m_StoreController.products.WithID(iapManager.PRODUCT_DIAMOND).metadata.localizedPriceString;
		txt_noads_Price.text = iapManager.m_StoreController.products.WithID(iapManager.PRODUCT_NO_ADS).metadata.localizedPriceString;
	}

	void Update () {
	}

	public void showBuyCoin () {
		Debug.Log ("PLAYERDATAS: " + go_playerDatas.active.ToString());
		// Opens only when neither the level selector nor the player data panel is showing, so the
		// panels do not stack.
		if ((!go_levelSelector.active) && (!go_playerDatas.active)) {
			gameObject.SetActive (true);
		}
	}

	public void buyDiamond () {
		iapManager.BuyDiamond();
	}

	public void buycoinBig () {
		iapManager.BuyGoldBig();
	}
	public void buycoinNoAds () {
		iapManager.BuyGoldNoAds();
	}

	public void closeBuyCoin () {
		gameObject.SetActive (false);
	}
}
