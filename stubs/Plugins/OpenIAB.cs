// Stand-in for the OpenIAB Unity plugin 0.9.8.x (OnePF, in-app billing for Google Play, Amazon, SlideME):
// only the members the game calls. The stand-in store is reachable but nothing is ever paid:
// a purchase fails, an inventory query succeeds with no purchases, a consume fails.
// Each answer is raised through OpenIABEventManager synchronously, from inside the call.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
	public enum OptionsVerifyMode
	{
		VERIFY_EVERYTHING = 0,
		VERIFY_SKIP = 1
	}

	public enum SearchStrategy
	{
		INSTALLER = 0,
		BEST_FIT = 1
	}

	public class Options
	{
		public int discoveryTimeoutMs = 5000;
		public bool checkInventory = true;
		public int checkInventoryTimeoutMs = 10000;
		public OptionsVerifyMode verifyMode = OptionsVerifyMode.VERIFY_EVERYTHING;
		public SearchStrategy storeSearchStrategy = SearchStrategy.INSTALLER;
		public Dictionary<string, string> storeKeys = new Dictionary<string, string>();
		public string[] prefferedStoreNames = new string[] { };
		public string[] availableStoreNames = new string[] { };
	}

	/// <summary>
	/// Store names (off the device, the plugin's names are the constants' own names).
	/// </summary>
	public static class OpenIAB_Android
	{
		public static readonly string STORE_GOOGLE = "STORE_GOOGLE";
		public static readonly string STORE_AMAZON = "STORE_AMAZON";
		public static readonly string STORE_SLIDEME = "STORE_SLIDEME";
	}

	/// <summary>
	/// A purchase a store reports. The stand-in store never makes one.
	/// </summary>
	public class Purchase
	{
		public string Sku { get; private set; }
		public string AppstoreName { get; private set; }
		public string OriginalJson { get; private set; }
		public string Signature { get; private set; }
	}

	/// <summary>
	/// The purchases owned and not yet consumed.
	/// </summary>
	public class Inventory
	{
		List<Purchase> _purchases = new List<Purchase>();

		public List<Purchase> GetAllPurchases()
		{
			return new List<Purchase>(_purchases);
		}

		public bool HasPurchase(string sku)
		{
			return GetPurchase(sku) != null;
		}

		public Purchase GetPurchase(string sku)
		{
			return _purchases.Find(p => p.Sku == sku);
		}
	}

	public static class OpenIAB
	{
		// sku -> store name -> the store's own sku
		static Dictionary<string, Dictionary<string, string>> _skuMap = new Dictionary<string, Dictionary<string, string>>();
		static Options _options;
		static bool _debugLogging;

		public static void mapSku(string sku, string storeName, string storeSku)
		{
			if (!_skuMap.ContainsKey(sku)) _skuMap[sku] = new Dictionary<string, string>();
			_skuMap[sku][storeName] = storeSku;
		}

		public static void init(Options options)
		{
			_options = options;
			Log("init, stores " + string.Join(",", options.availableStoreNames));
			OpenIABEventManager.RaiseBillingSupported();
		}

		public static void enableDebugLogging(bool enabled)
		{
			_debugLogging = enabled;
		}

		public static void purchaseProduct(string sku, string developerPayload = "")
		{
			string message = "Purchase of " + StoreSku(sku) + " was not paid";
			Log(message);
			// 6: the store's general error
			OpenIABEventManager.RaisePurchaseFailed(6, message);
		}

		public static void queryInventory(string[] skus)
		{
			Log("queryInventory " + string.Join(",", skus) + ": no purchases");
			OpenIABEventManager.RaiseQueryInventorySucceeded(new Inventory());
		}

		public static void consumeProduct(Purchase purchase)
		{
			string message = "Nothing to consume for " + purchase.Sku;
			Log(message);
			OpenIABEventManager.RaiseConsumePurchaseFailed(message);
		}

		// The sku as the first preferred store knows it.
		static string StoreSku(string sku)
		{
			Dictionary<string, string> stores;
			string storeSku;
			if (_options != null && _options.prefferedStoreNames.Length > 0 && _skuMap.TryGetValue(sku, out stores)
				&& stores.TryGetValue(_options.prefferedStoreNames[0], out storeSku))
				return storeSku;
			return sku;
		}

		static void Log(string message)
		{
			if (_debugLogging) Debug.Log("OpenIAB: " + message);
		}
	}
}

/// <summary>
/// The billing events the game subscribes to.
/// </summary>
public static class OpenIABEventManager
{
	// The events of a paying store are subscribed to but never raised here.
#pragma warning disable 0067
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<OnePF.Inventory> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<OnePF.Purchase> purchaseSucceededEvent;
	public static event Action<int, string> purchaseFailedEvent;
	public static event Action<OnePF.Purchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;
	public static event Action<string> transactionRestoredEvent;
	public static event Action restoreSucceededEvent;
	public static event Action<string> restoreFailedEvent;
#pragma warning restore 0067

	internal static void RaiseBillingSupported()
	{
		if (billingSupportedEvent != null) billingSupportedEvent();
	}

	internal static void RaiseQueryInventorySucceeded(OnePF.Inventory inventory)
	{
		if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(inventory);
	}

	internal static void RaisePurchaseFailed(int errorCode, string errorMessage)
	{
		if (purchaseFailedEvent != null) purchaseFailedEvent(errorCode, errorMessage);
	}

	internal static void RaiseConsumePurchaseFailed(string error)
	{
		if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent(error);
	}
}
