using System.Collections.Generic;

/// <summary>
/// One armor of GameDatabase.equipments (its index is the armorID): name, category, ranks, stats at level 1
/// with their growth per level, skills, and the gashapons that can give it.
/// Ranks are RankEnum values: base 0/1/2 is common/rare/epic, promoted up to maxRank.
/// </summary>
public class ArmorInventoryData
{
	public string equipName { get; set; }
	public ArmorCategory armorType { get; set; }
	public string description { get; set; }
	public int baseRank { get; set; }
	public int maxRank { get; set; }

	public float baseHealth { get; set; }
	public float healthGrowth { get; set; }
	public float baseDamage { get; set; }
	public float damageGrowth { get; set; }
	public float baseEnergy { get; set; }
	public float energyGrowth { get; set; }
	/// <summary>Score multiplier bonus (0.25 is shown as x1.25) and its rise per level.</summary>
	public float baseMultiplier { get; set; }
	public float multiplierGrowth { get; set; }
	/// <summary>Experience, in levels, this armor gives when fused away at level 1.</summary>
	public float fusionExp { get; set; }

	public List<string> skills { get; set; } = new List<string>();
	public List<string> skillDescriptions { get; set; } = new List<string>();
	public List<GashaponType> gashapons { get; set; } = new List<GashaponType>();
}
