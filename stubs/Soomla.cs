// Stand-in for the Soomla store, a billing service that these machines can't reach. It answers
// unpaid: only a test's own call may set Pays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Soomla
{
}

namespace Soomla.Store
{
	public class PurchasableVirtualItem
	{
		public PurchasableVirtualItem(string itemId)
		{
			this.ItemId = itemId;
		}

		public string ItemId { get; }
	}

	/// <summary>What the store sells.</summary>
	public interface IStoreAssets
	{
		PurchasableVirtualItem[] GetGoods();
	}

	public static class StoreEvents
	{
		public static event Action<PurchasableVirtualItem> OnMarketPurchaseStarted;
		public static event Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static event Action<PurchasableVirtualItem> OnItemPurchaseStarted;
		public static event Action<PurchasableVirtualItem, string> OnItemPurchased;
		public static event Action<string> OnUnexpectedErrorInStore;

		internal static void Started(PurchasableVirtualItem item) => OnMarketPurchaseStarted?.Invoke(item);
		internal static void Purchase(PurchasableVirtualItem item) => OnMarketPurchase?.Invoke(item, string.Empty, new Dictionary<string, string>());
		internal static void Purchased(PurchasableVirtualItem item) => OnItemPurchased?.Invoke(item, string.Empty);
		internal static void Error(string message) => OnUnexpectedErrorInStore?.Invoke(message);
	}

	public static class SoomlaStore
	{
		private static IStoreAssets assets;
		private static readonly List<PurchasableVirtualItem> paid = new List<PurchasableVirtualItem>();

		/// <summary>Whether the market takes payment; false but for a test that sets it.</summary>
		internal static bool Pays;

		public static void Initialize(IStoreAssets storeAssets)
		{
			assets = storeAssets;
		}

		/// <summary>
		/// Restoring here replays only the purchases paid for in this process, held in memory,
		/// through OnMarketPurchase; the real store asks the billing service for the account's past
		/// purchases.
		/// </summary>
		public static void RestoreTransactions()
		{
			Console.WriteLine("store: " + paid.Count + " purchases to restore");
			paid.ForEach(StoreEvents.Purchase);
		}

		internal static void Buy(string itemId)
		{
			PurchasableVirtualItem item = assets?.GetGoods().FirstOrDefault(g => g.ItemId == itemId);
			if (item == null)
			{
				StoreEvents.Error("no item " + itemId);
				return;
			}
			StoreEvents.Started(item);
			if (!Pays)
			{
				Console.WriteLine("store: " + itemId + " was not paid for");
				return;
			}
			paid.Add(item);
			Console.WriteLine("store: " + itemId + " paid");
			StoreEvents.Purchase(item);
			StoreEvents.Purchased(item);
		}
	}

	public static class StoreInventory
	{
		public static void BuyItem(string itemId)
		{
			SoomlaStore.Buy(itemId);
		}
	}
}
