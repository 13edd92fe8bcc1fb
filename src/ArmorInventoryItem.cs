using System;

/// <summary>
/// An owned armor: which one (armorID into GameDatabase.equipments), its experience and how often it was
/// promoted. Stats come from its ArmorInventoryData grown by level.
/// </summary>
[Serializable]
public class ArmorInventoryItem
{
	public int armorID;
	public ExpLevel xpLevel;
	/// <summary>Ranks gained by promotion above the armor's base rank.</summary>
	public int promotions;

	public ArmorInventoryItem()
	{
	}

	public ArmorInventoryItem(int armorID, int level, float levelPercent)
	{
		this.armorID = armorID;
		xpLevel = new ExpLevel(level, levelPercent);
	}

	public ArmorInventoryData EquipData()
	{
		return GameDatabase.Instance.equipments[armorID];
	}

	public int BaseRank()
	{
		return EquipData().baseRank;
	}

	public int Rank()
	{
		return Math.Min(BaseRank() + promotions, MaxRank());
	}

	public int MaxRank()
	{
		return EquipData().maxRank;
	}

	/// <summary>
	/// Levels above 1, the count every stat grows by.
	/// </summary>
	int Growth()
	{
		return Math.Max(0, xpLevel.level - 1);
	}

	public float TotalHealth()
	{
		return EquipData().baseHealth + EquipData().healthGrowth * Growth();
	}

	public float TotalDamage()
	{
		return EquipData().baseDamage + EquipData().damageGrowth * Growth();
	}

	public float TotalEnergy()
	{
		return EquipData().baseEnergy + EquipData().energyGrowth * Growth();
	}

	public float Multiplier()
	{
		return (float)Math.Round(EquipData().baseMultiplier + EquipData().multiplierGrowth * Growth(), 2);
	}

	/// <summary>
	/// Experience in levels (1 = a whole level) this armor gives when fused into another:
	/// its base value, raised 10% per level and doubled per rank above E.
	/// </summary>
	public float FusionExp()
	{
		return (float)Math.Round(EquipData().fusionExp * (1f + 0.1f * Growth()) * (1 << Rank()), 2);
	}

	public string GetLocalizedArmorDescription()
	{
		return EquipData().description;
	}
}
