using System.Collections.Generic;

/// <summary>
/// Buys core upgrades with gears; the list comes from GameDatabase.playerUpgrades.
/// </summary>
public class UpgradeManager
{
	static UpgradeManager instance;

	public static UpgradeManager Instance
	{
		get
		{
			if (instance == null)
				instance = new UpgradeManager();
			return instance;
		}
	}

	public List<PlayerUpgradeInfo> upgradeItems { get; private set; }

	UpgradeManager()
	{
		upgradeItems = GameDatabase.Instance.playerUpgrades;
		for (int i = 0; i < upgradeItems.Count; i++)
			upgradeItems[i].index = i;
	}

	/// <summary>
	/// Spends the price in gears and raises the level. False when maxed or the player has too few gears.
	/// </summary>
	public bool Upgrade(int index)
	{
		int price = upgradeItems[index].GetUpgradePrice().Price;
		PlayerProgressCurrencies currencies = PlayerProgress.Instance.Currencies;
		if (price >= PriceData.MAX_PRICE || currencies.Gears < price)
			return false;

		currencies.AddGears(-price);
		PlayerProgress.Instance.Player.UpgradeLevels[index]++;
		TADebug.Log(DebugFeature.GAME_DATA, "Upgraded " + upgradeItems[index].upgradeName + " to " + upgradeItems[index].upgradeLevel);
		return true;
	}
}
