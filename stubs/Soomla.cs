// Stand-in for the store SDK (namespaces Soomla and Soomla.Store): no market is reached. It keeps
// the game's assets and currency balances and raises the store's events. The market answers
// unpaid: a purchase is started, then cancelled. Only a test's own call (MarketPays, internal to
// the tests) switches it to paid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soomla
{
	public static class SoomlaUtils
	{
		public static void LogDebug(string tag, string message) { Console.WriteLine(tag + ": " + message); }
	}
}

namespace Soomla.Store
{
	public abstract class PurchaseType { }

	public class PurchaseWithMarket : PurchaseType
	{
		public string ProductId;
		public double Price;
		public PurchaseWithMarket(string productId, double price) { ProductId = productId; Price = price; }
	}

	public abstract class VirtualItem
	{
		public string Name, Description, ItemId;
		protected VirtualItem(string name, string description, string itemId) { Name = name; Description = description; ItemId = itemId; }
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public abstract class PurchasableVirtualItem : VirtualItem
	{
		public PurchaseType PurchaseType;
		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId) { PurchaseType = purchaseType; }
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public int CurrencyAmount;
		public string CurrencyItemId;
		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) { CurrencyAmount = currencyAmount; CurrencyItemId = currencyItemId; }
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public abstract class EquippableVG : VirtualGood
	{
		protected EquippableVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public abstract class UpgradeVG : VirtualGood
	{
		protected UpgradeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class VirtualCategory { }

	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static Action<PurchasableVirtualItem> OnMarketRefund, OnMarketPurchaseStarted, OnItemPurchaseStarted, OnMarketPurchaseCancelled;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static Action<EquippableVG> OnGoodEquipped, OnGoodUnEquipped;
		public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade;
		public static Action OnBillingSupported, OnBillingNotSupported, OnRestoreTransactionsStarted, OnSoomlaStoreInitialized, OnIabServiceStarted, OnIabServiceStopped;
		public static Action<string> OnUnexpectedErrorInStore;
		public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;
		public static Action<VirtualGood, int, int> OnGoodBalanceChanged;
		public static Action<bool> OnRestoreTransactionsFinished;

		// Drops every subscriber, the assets and the balances, and the market answers unpaid again.
		internal static void Reset()
		{
			foreach (var f in typeof(StoreEvents).GetFields()) f.SetValue(null, null);
			SoomlaStore.assets = null;
			StoreInventory.balances.Clear();
			StoreInventory.MarketPays = false;
		}
	}

	public static class SoomlaStore
	{
		internal static IStoreAssets assets;

		public static void Initialize(IStoreAssets storeAssets)
		{
			assets = storeAssets;
			StoreEvents.OnSoomlaStoreInitialized?.Invoke();
		}

		public static void StartIabServiceInBg() { StoreEvents.OnIabServiceStarted?.Invoke(); }
	}

	public static class StoreInventory
	{
		internal static readonly Dictionary<string, int> balances = new Dictionary<string, int>();
		internal static bool MarketPays;

		public static void GiveItem(string itemId, int amount)
		{
			var currency = SoomlaStore.assets?.GetCurrencies().FirstOrDefault(c => c.ItemId == itemId);
			if (currency == null) { StoreEvents.OnUnexpectedErrorInStore?.Invoke("no currency " + itemId); return; }
			balances.TryGetValue(itemId, out var balance);
			balances[itemId] = balance + amount;
			StoreEvents.OnCurrencyBalanceChanged?.Invoke(currency, balance + amount, amount);
		}

		/// <summary>
		/// The market is never reached here. Unless MarketPays is set, the purchase of any item
		/// found is cancelled at once, whereas the SDK hands it to the store's billing service.
		/// </summary>
		public static void BuyItem(string itemId)
		{
			var item = SoomlaStore.assets == null ? null
				: SoomlaStore.assets.GetCurrencyPacks().Cast<PurchasableVirtualItem>().Concat(SoomlaStore.assets.GetGoods()).FirstOrDefault(i => i.ItemId == itemId);
			if (item == null) { StoreEvents.OnUnexpectedErrorInStore?.Invoke("no item " + itemId); return; }
			Console.WriteLine("market: purchase of " + itemId + " started");
			StoreEvents.OnMarketPurchaseStarted?.Invoke(item);
			if (!MarketPays)
			{
				Console.WriteLine("market: purchase of " + itemId + " cancelled, unpaid");
				StoreEvents.OnMarketPurchaseCancelled?.Invoke(item);
				return;
			}
			StoreEvents.OnMarketPurchase?.Invoke(item, "token-" + Guid.NewGuid().ToString("N"), new Dictionary<string, string>());
			// When paid, only a currency pack credits anything, and OnItemPurchased is never
			// raised, unlike the SDK, which also gives a bought good and raises that event.
			if (item is VirtualCurrencyPack pack) GiveItem(pack.CurrencyItemId, pack.CurrencyAmount);
		}
	}
}
