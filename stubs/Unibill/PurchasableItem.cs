// Stand-in for Unibill's PurchasableItem: a store item with its localized price.
/// <summary>
/// An item the store sells (read from the inventory by Unibiller.Initialise).
/// </summary>
public class PurchasableItem
{
	public string Id { get; private set; }
	public string localizedPriceString { get; private set; }
	public decimal priceInLocalCurrency { get; private set; }
	public string isoCurrencySymbol { get; private set; }

	public PurchasableItem(string id, string localizedPriceString, decimal priceInLocalCurrency, string isoCurrencySymbol)
	{
		Id = id;
		this.localizedPriceString = localizedPriceString;
		this.priceInLocalCurrency = priceInLocalCurrency;
		this.isoCurrencySymbol = isoCurrencySymbol;
	}

	public override string ToString()
	{
		return Id + " " + localizedPriceString;
	}
}
