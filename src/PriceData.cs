/// <summary>
/// A price in one currency. Price 999999 or more means there is nothing left to buy (maxed).
/// </summary>
public class PriceData
{
	public const int MAX_PRICE = 999999;

	public Currency currency { get; set; }
	public int Price { get; set; }

	public PriceData(Currency currency, int price)
	{
		this.currency = currency;
		Price = price;
	}
}
