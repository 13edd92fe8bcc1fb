using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's missions: the normal targets and the event missions running today, which it asks the
/// IO service for at start and again whenever the service has connected.
/// </summary>
public class ZXMissionManager : MonoBehaviour
{
	public static ZXMissionManager Instance { get; private set; }

	public List<EventMissionScenario> eventMissions = new List<EventMissionScenario>();
	/// <summary>The normal targets shown in the targets window and the pause menu.</summary>
	public List<MissionScenario> activeMissions = new List<MissionScenario>();

	IIOService ioService;

	void Awake()
	{
		Instance = this;
	}

	void OnEnable()
	{
		ioService = FindObjectOfType<PlayerIOService>();
		if (ioService == null)
			return;
		ioService.onInitializeFinishedE += OnServiceInitialized;
		ioService.onEventMissionRetrievalSuccessE += OnEventMissionsRetrieved;
		ioService.onEventMissionRetrievalFailedE += OnEventMissionsFailed;
	}

	void OnDisable()
	{
		if (ioService == null)
			return;
		ioService.onInitializeFinishedE -= OnServiceInitialized;
		ioService.onEventMissionRetrievalSuccessE -= OnEventMissionsRetrieved;
		ioService.onEventMissionRetrievalFailedE -= OnEventMissionsFailed;
	}

	void Start()
	{
		FetchEventMissions();
	}

	/// <summary>Asks the IO service for the event missions active today.</summary>
	public void FetchEventMissions()
	{
		if (ioService != null)
			ioService.RetrieveEventMission(DateTime.Now);
	}

	void OnServiceInitialized(bool isSuccess, string message)
	{
		if (isSuccess)
			FetchEventMissions();
	}

	void OnEventMissionsRetrieved(List<EventMissionScenario> missions)
	{
		eventMissions = missions;
		Debug.Log("[Missions] " + missions.Count + " event missions");
	}

	/// <summary>None active today (or no connection): no event missions.</summary>
	void OnEventMissionsFailed(string message)
	{
		eventMissions = new List<EventMissionScenario>();
	}
}
