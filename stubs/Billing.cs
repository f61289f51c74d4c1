// Stand-in for the in-app billing plugin (Google Play in-app purchases) that the game's own GameBillingManagerExample
// talks to. The store is not rebuilt; this is a minimal store API modeled on such a plugin:
//   BillingStore.loadStore()          - connects to the store; it answers at once, during the call, by raising
//                                       OnStoreLoaded(true) (connected).
//   BillingStore.purchase(string sku) - buys one item; the store answers at once, during the call, by raising
//                                       OnPurchaseFinished(sku, success).
// The store answers unpaid: every purchase fails (success false) unless a test's own call lets purchases through
// (BillingStore.TestAllowPurchases(true)). A purchase before loadStore() always fails (no store connected).
using System;

public static class BillingStore
{
	/// <summary>Raised when the store answers loadStore(): true when connected.</summary>
	public static event Action<bool> OnStoreLoaded;

	/// <summary>Raised when the store answers purchase(sku): the sku and whether it was paid.</summary>
	public static event Action<string, bool> OnPurchaseFinished;

	private static bool loaded;
	private static bool purchasesAllowed;

	/// <summary>Connects to the store; raises OnStoreLoaded(true).</summary>
	public static void loadStore()
	{
		loaded = true;
		Action<bool> handler = OnStoreLoaded;
		if (handler != null)
			handler(true);
	}

	/// <summary>Buys one item; raises OnPurchaseFinished(sku, success). Fails unless the store was loaded and a
	/// test's own call let purchases through.</summary>
	public static void purchase(string sku)
	{
		bool success = loaded && purchasesAllowed;
		Action<string, bool> handler = OnPurchaseFinished;
		if (handler != null)
			handler(sku, success);
	}

	/// <summary>Only a test's own call: purchases go through as paid (true) or fail as unpaid (false, the default).
	/// Stands until the next call.</summary>
	public static void TestAllowPurchases(bool allow)
	{
		purchasesAllowed = allow;
	}
}
