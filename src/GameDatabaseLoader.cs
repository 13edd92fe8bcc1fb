using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;

/// <summary>
/// Reads the game's bundled data files (Resources).
/// </summary>
public static class GameDatabaseLoader {

	/// <summary>
	/// The event mission schedule of Resources/Data/EventMissions.json, to be uploaded to the online
	/// database. Mission and reward types are written by name.
	/// </summary>
	public static List<EventMissionScenario> LoadEventMissionScenario() {
		TextAsset file = Resources.Load<TextAsset>("Data/EventMissions");
		return JsonConvert.DeserializeObject<List<EventMissionScenario>>(file.text);
	}
}
