using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// The game's fixed data, loaded once from Resources/Data/GameDatabase.json: texts, armor categories,
/// armors, fixed prices and core upgrades. Messages the file does not hold read as their own key.
/// </summary>
public class GameDatabase
{
	const string DATA_PATH = "Data/GameDatabase";

	static GameDatabase instance;

	public static GameDatabase Instance
	{
		get
		{
			if (instance == null)
				instance = new GameDatabase();
			return instance;
		}
	}

	/// <summary>Keyed by SystemMessageNames names; ~VALUE~ marks where callers put a value.</summary>
	public Dictionary<string, string> systemMessages { get; set; } = new Dictionary<string, string>();
	/// <summary>Keyed by TutorialMessageNames names.</summary>
	public Dictionary<string, string> tutorialMessages { get; set; } = new Dictionary<string, string>();
	/// <summary>Category labels keyed by ArmorCategory names.</summary>
	public Dictionary<string, string> armorTypes { get; set; } = new Dictionary<string, string>();
	/// <summary>Every armor, indexed by armorID.</summary>
	public List<ArmorInventoryData> equipments { get; set; } = new List<ArmorInventoryData>();
	/// <summary>Fixed prices in GeneralPriceType order.</summary>
	public List<GeneralPriceInfo> generalPrice { get; set; } = new List<GeneralPriceInfo>();
	/// <summary>Core upgrades in PlayerUpgradeTypes order (UpgradeManager.upgradeItems).</summary>
	public List<PlayerUpgradeInfo> playerUpgrades { get; set; } = new List<PlayerUpgradeInfo>();

	GameDatabase()
	{
		TextAsset data = (TextAsset)Resources.Load(DATA_PATH);
		JsonConvert.PopulateObject(data.text, this);

		foreach (string key in Enum.GetNames(typeof(SystemMessageNames)))
			if (!systemMessages.ContainsKey(key))
				systemMessages[key] = key;
		foreach (string key in Enum.GetNames(typeof(TutorialMessageNames)))
			if (!tutorialMessages.ContainsKey(key))
				tutorialMessages[key] = key;

		TADebug.Log(DebugFeature.DATABASE, "Loaded " + equipments.Count + " armors, " + playerUpgrades.Count + " upgrades");
	}
}
