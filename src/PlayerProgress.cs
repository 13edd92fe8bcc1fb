using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// The player's state: level and upgrades, inventory, currencies, settings, batteries, unlocks and missions.
/// Created on first use from the new player's data in Resources/Data/NewPlayer.json.
/// </summary>
public class PlayerProgress
{
	const string NEW_PLAYER_PATH = "Data/NewPlayer";

	static PlayerProgress instance;

	public static PlayerProgress Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new PlayerProgress();
				TextAsset data = (TextAsset)Resources.Load(NEW_PLAYER_PATH);
				JsonConvert.PopulateObject(data.text, instance);
			}
			return instance;
		}
	}

	/// <summary>
	/// Drops the current state; the next Instance is a new player again.
	/// </summary>
	public static void Reset()
	{
		instance = null;
	}

	public PlayerProgressPlayer Player { get; set; } = new PlayerProgressPlayer();
	public PlayerProgressInventory Inventory { get; set; } = new PlayerProgressInventory();
	public PlayerProgressCurrencies Currencies { get; set; } = new PlayerProgressCurrencies();
	public PlayerProgressSettings Settings { get; set; } = new PlayerProgressSettings();
	public PlayerProgressBattery Battery { get; set; } = new PlayerProgressBattery();
	public PlayerProgressGame Game { get; set; } = new PlayerProgressGame();
	public PlayerProgressMissions Missions { get; set; } = new PlayerProgressMissions();

	/// <summary>True while the run started is a priority mission run (set by the mode choice).</summary>
	public bool isPriorityRun { get; set; }
	/// <summary>What the current or last run recorded.</summary>
	public GameTrackables lastGameTrackables { get; set; } = new GameTrackables();

	PlayerProgress()
	{
	}
}
