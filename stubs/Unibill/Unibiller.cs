// Stand-in for Unibill's Unibiller: billing over the items the run registers; purchases answer unpaid unless a test sets StandInPaid.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Unibill;

/// <summary>
/// Billing entry point. Initialise reports SUCCESS; initiatePurchase raises onPurchaseFailed (no
/// payment is taken) unless StandInPaid; restoreTransactions reports true. Events are raised at once.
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

	/// <summary>
	/// Registers store items as (id, localized price string), e.g. ("gems_100", "$0.99"); the
	/// number in the string is the price in local currency (USD).
	/// </summary>
	public static void StandInItems(params (string id, string price)[] list)
	{
		foreach (var entry in list)
		{
			string digits = new string(entry.price.Where(c => char.IsDigit(c) || c == '.').ToArray());
			decimal price;
			decimal.TryParse(digits, NumberStyles.Number, CultureInfo.InvariantCulture, out price);
			items[entry.id] = new PurchasableItem(entry.id, entry.price, price, "USD");
		}
	}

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

	public static void Initialise(List<ProductDefinition> runtimeProducts = null)
	{
		if (onBillerReady != null)
			onBillerReady(UnibillState.SUCCESS);
	}

	/// <summary>The registered item, or null.</summary>
	public static PurchasableItem GetPurchasableItemById(string id)
	{
		PurchasableItem item;
		items.TryGetValue(id, out item);
		return item;
	}

	public static void initiatePurchase(PurchasableItem item, string developerPayload = "")
	{
		if (StandInPaid)
		{
			if (onPurchaseCompleteEvent != null)
				onPurchaseCompleteEvent(new PurchaseEvent(item, "standin-receipt-" + (++receipts)));
		}
		else if (onPurchaseFailed != null)
			onPurchaseFailed(new PurchaseFailedEvent(item));
	}

	public static void restoreTransactions()
	{
		if (onTransactionsRestored != null)
			onTransactionsRestored(true);
	}
}
