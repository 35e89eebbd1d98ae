// Stand-in for the Google billing plugin: it answers unpaid. Only a test's own call (PayForTest) makes it pay for one product.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GooglePurchase
{
	public string productId { get; set; }
	public override string ToString() { return "GooglePurchase " + productId; }
}

public class GoogleSkuInfo
{
	public string price { get; set; }
}

public class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void BillingSupported() { if(billingSupportedEvent != null) billingSupportedEvent(); }
	internal static void Inventory() { if(queryInventorySucceededEvent != null) queryInventorySucceededEvent(new List<GooglePurchase>(), new List<GoogleSkuInfo>()); }
	internal static void Purchased(string sku) { if(purchaseSucceededEvent != null) purchaseSucceededEvent(new GooglePurchase { productId = sku }); }
	internal static void PurchaseFailed(string error) { if(purchaseFailedEvent != null) purchaseFailedEvent(error, 1); }
	internal static void Consumed(string sku) { if(consumePurchaseSucceededEvent != null) consumePurchaseSucceededEvent(new GooglePurchase { productId = sku }); }
	internal static void ConsumeFailed(string error) { if(consumePurchaseFailedEvent != null) consumePurchaseFailedEvent(error); }
}

public class GoogleIAB
{
	static string paidProduct;

	/// <summary>For a test alone: the next purchase of this product is paid.</summary>
	internal static void PayForTest(string sku) { paidProduct = sku; }

	/// <summary>
	/// The key is ignored and support is reported at once during the call, while the real plugin
	/// reports support or failure through its events once billing has connected.
	/// </summary>
	public static void init(string publicKey) { GoogleIABManager.BillingSupported(); }

	/// <summary>
	/// The product list is ignored and empty lists come back at once, unlike the real plugin, which
	/// reports owned purchases and product details from Google Play.
	/// </summary>
	public static void queryInventory(string[] skus) { GoogleIABManager.Inventory(); }

	public static void purchaseProduct(string sku)
	{
		Debug.Log("Billing: purchase " + sku);
		if(sku != null && sku == paidProduct)
			GoogleIABManager.Purchased(sku);
		else
			GoogleIABManager.PurchaseFailed("Billing: " + sku + " was not paid for");
	}

	public static void consumeProduct(string sku)
	{
		if(sku != null && sku == paidProduct)
		{
			paidProduct = null;
			GoogleIABManager.Consumed(sku);
		}
		else
			GoogleIABManager.ConsumeFailed("Billing: " + sku + " is not owned");
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			System.Collections.IEnumerable items = obj as System.Collections.IEnumerable;
			Debug.Log(items == null ? obj : "[" + string.Join(", ", items.Cast<object>()) + "]");
		}
	}
}
