// Stand-in for Unibill's Unibiller: billing over the items of Resources/unibillInventory.json; purchases answer unpaid unless a test sets StandInPaid.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using Unibill;
using UnityEngine;

/// <summary>
/// Billing entry point. Initialise reads the store's items from the inventory, as Unibill does, and
/// reports SUCCESS; initiatePurchase raises onPurchaseFailed
/// (no payment is taken) unless StandInPaid; restoreTransactions reports true. Events are raised at once.
/// </summary>
public class Unibiller
{
	public static event Action<UnibillState> onBillerReady;
	public static event Action<PurchaseEvent> onPurchaseCompleteEvent;
	public static event Action<PurchaseFailedEvent> onPurchaseFailed;
	public static event Action<bool> onTransactionsRestored;

	/// <summary>Purchases complete (paid) only when a test's own call sets this; default false.</summary>
	public static bool StandInPaid;

	private static readonly Dictionary<string, PurchasableItem> items = new Dictionary<string, PurchasableItem>();
	private static int receipts;

	/// <summary>Forgets the items, the handlers and the paid setting.</summary>
	public static void StandInReset()
	{
		items.Clear();
		StandInPaid = false;
		onBillerReady = null;
		onPurchaseCompleteEvent = null;
		onPurchaseFailed = null;
		onTransactionsRestored = null;
	}

	/// <summary>
	/// Loads the inventory {"item id": "localized price", ...}, e.g. {"gems_100": "$0.99"}; the number
	/// in the price string is the price in local currency (USD).
	/// </summary>
	public static void Initialise(List<ProductDefinition> runtimeProducts)
	{
		TextAsset inventory = (TextAsset)Resources.Load("unibillInventory");
		foreach (var entry in JsonSerializer.Deserialize<Dictionary<string, string>>(inventory.text))
		{
			decimal price;
			decimal.TryParse(new string(entry.Value.Where(c => char.IsDigit(c) || c == '.').ToArray()), NumberStyles.Number, CultureInfo.InvariantCulture, out price);
			items[entry.Key] = new PurchasableItem(entry.Key, entry.Value, price, "USD");
		}
		onBillerReady(UnibillState.SUCCESS);
	}

	/// <summary>The inventory item, or null.</summary>
	public static PurchasableItem GetPurchasableItemById(string id)
	{
		PurchasableItem item;
		items.TryGetValue(id, out item);
		return item;
	}

	public static void initiatePurchase(PurchasableItem item, string developerPayload)
	{
		if (StandInPaid)
			onPurchaseCompleteEvent(new PurchaseEvent(item, "standin-receipt-" + (++receipts)));
		else
			onPurchaseFailed(new PurchaseFailedEvent(item));
	}

	public static void restoreTransactions()
	{
		onTransactionsRestored(true);
	}
}
