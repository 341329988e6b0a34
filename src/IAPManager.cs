/*
 * Sets up Unity IAP with three products on Awake and turns each completed purchase into rewards on
 * the linked playerObject. The big gold pack adds to its moneyplus, the diamond pack to its
 * diamondplus, and the no-ads product adds gold and also sets the player's no-ads flag.
 * m_StoreController is assigned only in OnInitialized, so the Buy methods depend on initialization
 * having finished.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class IAPManager : MonoBehaviour, IStoreListener {

	public playerObject PlayerObject;

	public IStoreController m_StoreController;

	public string PRODUCT_GOLD_BIG = "gold_big";
	public string PRODUCT_DIAMOND = "diamond";
	public string PRODUCT_NO_ADS = "no_ads";

	public int goldBig = 1000;
	public int diamond = 10;
	public int goldNoAds = 1000;

	void Awake () {
		ConfigurationBuilder builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
		builder.AddProduct (PRODUCT_GOLD_BIG, ProductType.Consumable);
		builder.AddProduct (PRODUCT_DIAMOND, ProductType.Consumable);
		builder.AddProduct (PRODUCT_NO_ADS, ProductType.NonConsumable);
		UnityPurchasing.Initialize (this, builder);
	}

	public void BuyGoldBig () {
		m_StoreController.InitiatePurchase (PRODUCT_GOLD_BIG);
	}

	public void BuyDiamond () {
		m_StoreController.InitiatePurchase (PRODUCT_DIAMOND);
	}

	public void BuyGoldNoAds () {
		m_StoreController.InitiatePurchase (PRODUCT_NO_ADS);
	}

	public void OnInitialized (IStoreController controller, IExtensionProvider extensions) {
		m_StoreController = controller;
	}

	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs args) {
		string id = args.purchasedProduct.definition.id;
		if (id == PRODUCT_GOLD_BIG) {
			PlayerObject.moneyplus += goldBig;
		} else if (id == PRODUCT_DIAMOND) {
			PlayerObject.diamondplus += diamond;
		} else if (id == PRODUCT_NO_ADS) {
			PlayerObject.moneyplus += goldNoAds;
			PlayerObject.Player.set_noAds (true);
		}
		// Returned for every product id, unknown ones included, so the store counts each purchase
		// as finished.
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason) {
		Debug.Log ("PURCHASE FAILED: " + failureReason);
	}
}
