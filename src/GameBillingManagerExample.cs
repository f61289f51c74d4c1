/*
 * Wraps BillingStore: init hooks its two events and loads the store, purchase forwards a SKU, and
 * each finished purchase sends addExtraCoins to the object named mainMenu.
 */
using UnityEngine;

public class GameBillingManagerExample : MonoBehaviour {

	public static bool isInited;

	public static void init(bool isAppFree)
	{
		BillingStore.OnStoreLoaded += onStoreLoaded;
		BillingStore.OnPurchaseFinished += onPurchaseFinished;
		BillingStore.loadStore();
	}

	public static void purchase(string sku)
	{
		BillingStore.purchase(sku);
	}

	static void onStoreLoaded(bool success)
	{
		isInited = success;
		BillingStore.OnStoreLoaded -= onStoreLoaded;
	}

	static void onPurchaseFinished(string sku, bool success)
	{
		GameObject menu = GameObject.Find("mainMenu");
		// On success the SKU must end in a digit, which is sent as the coin count: a SKU ending in
		// 5 adds 5.
		if(success)
			menu.SendMessage("addExtraCoins", byte.Parse(sku.Substring(sku.Length-1)));
		else
			menu.SendMessage("addExtraCoins", (byte)10);
	}
}
