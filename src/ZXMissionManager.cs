using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's missions: the running event missions and the current normal targets.
/// </summary>
public class ZXMissionManager : MonoBehaviour
{
	public static ZXMissionManager Instance { get; private set; }

	public List<EventMissionScenario> eventMissions = new List<EventMissionScenario>();
	/// <summary>The normal targets shown in the targets window and the pause menu.</summary>
	public List<MissionScenario> activeMissions = new List<MissionScenario>();

	void Awake()
	{
		Instance = this;
	}
}
