/// <summary>
/// One core upgrade: its name and description (~VALUE~ = baseValue + level * growthValue), and a gear price
/// that rises per level until maxLevel.
/// </summary>
public class PlayerUpgradeInfo
{
	/// <summary>Index into PlayerProgress.Player.UpgradeLevels (set by UpgradeManager).</summary>
	public int index { get; set; }
	public string upgradeName { get; set; }
	public string description { get; set; }
	public float baseValue { get; set; }
	public float growthValue { get; set; }
	public int maxLevel { get; set; }
	public int basePrice { get; set; }
	public int priceGrowth { get; set; }

	public int upgradeLevel
	{
		get { return PlayerProgress.Instance.Player.UpgradeLevels[index]; }
	}

	public string GetLocalizedDescription()
	{
		return description;
	}

	/// <summary>
	/// Gears for the next level; PriceData.MAX_PRICE once maxLevel is reached.
	/// </summary>
	public PriceData GetUpgradePrice()
	{
		if (upgradeLevel >= maxLevel)
			return new PriceData(Currency.GEARS, PriceData.MAX_PRICE);
		return new PriceData(Currency.GEARS, basePrice + priceGrowth * upgradeLevel);
	}
}
