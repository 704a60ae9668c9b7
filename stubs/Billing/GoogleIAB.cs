// Stand-in for the Google Play billing plugin (not the plugin itself). It answers unpaid: nothing can be
// bought here, and only a test's own call (GoogleIAB.own, internal to the tests) makes a product owned.
using System;
using System.Collections.Generic;
using System.Linq;

public class GooglePurchase
{
	public string productId { get; set; }
	public override string ToString() => "GooglePurchase: " + productId;
}

public class GoogleSkuInfo
{
	public string productId { get; set; }
	public override string ToString() => "GoogleSkuInfo: " + productId;
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal static void purchaseSucceeded(GooglePurchase purchase) => purchaseSucceededEvent?.Invoke(purchase);
	internal static void purchaseFailed(string error, int response) => purchaseFailedEvent?.Invoke(error, response);
	internal static void queryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) => queryInventorySucceededEvent?.Invoke(purchases, skus);
	internal static void queryInventoryFailed(string error) => queryInventoryFailedEvent?.Invoke(error);

	internal static void reset()
	{
		purchaseSucceededEvent = null;
		purchaseFailedEvent = null;
		queryInventorySucceededEvent = null;
		queryInventoryFailedEvent = null;
	}
}

public static class GoogleIAB
{
	static bool initialized;
	static readonly HashSet<string> owned = new HashSet<string>();

	public static void init(string publicKey) => initialized = true;

	/// <summary>The owned products among skus, and a GoogleSkuInfo for each sku; fails before init.</summary>
	public static void queryInventory(string[] skus)
	{
		if (!initialized)
		{
			GoogleIABManager.queryInventoryFailed("Billing is not initialized");
			return;
		}
		GoogleIABManager.queryInventorySucceeded(
			skus.Where(owned.Contains).Select(sku => new GooglePurchase { productId = sku }).ToList(),
			skus.Select(sku => new GoogleSkuInfo { productId = sku }).ToList());
	}

	/// <summary>Succeeds only for a product already owned; anything else stays unpaid.</summary>
	public static void purchaseProduct(string sku, string developerPayload)
	{
		if (initialized && owned.Contains(sku)) GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = sku });
		else GoogleIABManager.purchaseFailed("Unpaid: no purchase can be made here", 1);
	}

	internal static void own(string sku) => owned.Add(sku);

	internal static void reset()
	{
		initialized = false;
		owned.Clear();
		GoogleIABManager.reset();
	}
}

namespace Prime31
{
	public static class Utils
	{
		/// <summary>Prints the object, a list item by item.</summary>
		public static void logObject(object obj)
		{
			if (obj is System.Collections.IEnumerable items && !(obj is string))
				foreach (object item in items) UnityEngine.Debug.Log(item);
			else UnityEngine.Debug.Log(obj);
		}
	}
}
