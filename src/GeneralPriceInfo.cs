/// <summary>
/// One fixed price of GameDatabase.generalPrice, listed in GeneralPriceType order
/// ([0] standard package in gears, [1] premium package in minerals).
/// </summary>
public class GeneralPriceInfo
{
	public Currency currency { get; set; }
	public int price { get; set; }

	public PriceData GetPrice()
	{
		return new PriceData(currency, price);
	}
}
