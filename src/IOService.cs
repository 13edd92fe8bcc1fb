/*
 * Contract for a remote data service covering server time, news, daily and event missions, IAP
 * schedules, player equipment data and live-ops content. Request methods return void, and results
 * arrive only through events. Each retrieval has a success event carrying the data and a failed
 * event carrying a message, so a caller must subscribe before requesting. Init reports through
 * onInitializeFinishedE with a flag and message, and Deinit is its counterpart.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public delegate void IOInitializeFinishedHandler(bool isSuccess, string message);

public delegate void IOTimeRequestSuccessHandler(DateTime time);
public delegate void IOTimeRequestFailedHandler(string message);

/// <summary>
/// Creation results carry a success flag and message. IIOService exposes such an event only for
/// live ops.
/// </summary>
public delegate void IONewsCreationFinishedHandler(bool isSuccess, string message);
public delegate void IONewsRetrievalSuccessHandler(OnlineNews[] newsList);
public delegate void IONewsRetrievalFailedHandler(string message);

public delegate void IOMessageCreationFinishedHandler(bool isSuccess, string message);
public delegate void IOMessageRetrievalSuccessHandler(InboxMessage[] messageList);
public delegate void IOMessageRetrievalFailedHandler(string message);

public delegate void IODailyMissionCreationFinishedHandler(bool isSuccess, string message);
public delegate void IODailyMissionRetrievalSuccessHandler(DailyMissionScenario dailyMission);
public delegate void IODailyMissionRetrievalFailedHandler(string message);

public delegate void IOEventMissionCreationFinishedHandler(bool isSuccess, string message);
/// <summary>
/// Event missions arrive as a List, unlike the arrays used for news, messages and player data.
/// </summary>
public delegate void IOEventMissionRetrievalSuccessHandler(List<EventMissionScenario> eventMissions);
public delegate void IOEventMissionRetrievalFailedHandler(string message);

public delegate void IOIAPCreateFinishedHandler(bool isSuccess, string message);
public delegate void IOIAPScheduleRetrievalSuccessHandler(IAPScenario iapScenario);
public delegate void IOIAPScheduleRetrievalFailedHandler(string message);

public delegate void IOPlayerDataRetrievalSuccessHandler(UserEquipData[] playersdata);
public delegate void IOPlayerDataRetrievalFailedHandler(string message);
/// <summary>
/// The delete result carries only a message, with no success flag and no player ID.
/// </summary>
public delegate void IOPlayerDataDeleteFinishedHandler(string message);

public delegate void IOLiveOpsCreationFinishedHandler(bool isSuccess, string message);
public delegate void IOLiveOpsRetrievalSuccessHandler(LiveOpsContainer liveOps);
public delegate void IOLiveOpsRetrievalFailedHandler(string message);

public interface IIOService{
	event IOInitializeFinishedHandler onInitializeFinishedE;

	event IOTimeRequestSuccessHandler onTimeRequestSuccessE;
	event IOTimeRequestFailedHandler onTimeRequestFailedE;

	event IONewsRetrievalSuccessHandler onNewsRetrievalSuccessE;
	event IONewsRetrievalFailedHandler onNewsRetrievalFailedE;

	event IODailyMissionRetrievalSuccessHandler onDailyMissionRetrievalSuccessE;
	event IODailyMissionRetrievalFailedHandler onDailyMissionRetrievalFailedE;

	event IOEventMissionRetrievalSuccessHandler onEventMissionRetrievalSuccessE;
	event IOEventMissionRetrievalFailedHandler onEventMissionRetrievalFailedE;

	event IOIAPScheduleRetrievalSuccessHandler onIAPScheduleRetrievalSuccessE;
	event IOIAPScheduleRetrievalFailedHandler onIAPScheduleRetrievalFailedE;

	event IOPlayerDataRetrievalSuccessHandler onPlayerDataRetrievalSuccessE;
	event IOPlayerDataRetrievalFailedHandler onPlayerDataRetrievalFailedE;
	event IOPlayerDataDeleteFinishedHandler onPlayerDataDeleteFinishedE;

	event IOLiveOpsCreationFinishedHandler onLiveOpsCreationFinishedE;
	event IOLiveOpsRetrievalSuccessHandler onLiveOpsRetrievalSuccessE;
	event IOLiveOpsRetrievalFailedHandler onLiveOpsRetrievalFailedE;

	void Init();
	void Deinit();
	void RequestServerTime();

	void CreateOnlineNews(OnlineNews news);
	/// <summary>
	/// Takes a fromDate-to-toDate range, while the other date-based retrievals take a single date.
	/// </summary>
	void RetrieveNewsByDate(DateTime fromDate, DateTime toDate);

	void CreateDailyMission(DailyMissionScenario mission);
	void RetrieveDailyMission(DateTime date);
	/// <summary>
	/// Takes no argument and so names no date or entry. This holds for every Delete method except
	/// DeletePlayerEquipData.
	/// </summary>
	void DeleteDailyMissions();

	void CreateEventMission(EventMissionScenario mission);
	void RetrieveEventMission(DateTime date);
	void DeleteEventMissions();

	void CreateIAPSchedule(IAPScenario iapScenario);
	void RetrieveIAPSchedule(DateTime date);
	void DeleteIAPSchedule();

	void CreatePlayerEquipData(UserEquipData equipData);
	/// <summary>
	/// Asks for several player IDs in one call, and the answer arrives as one UserEquipData array.
	/// </summary>
	void RetrievePlayerEquipsData(string[] playerIDs);
	void DeletePlayerEquipData(string playerID);

	void CreateLiveOps(LiveOpsContainer liveOps);
	void RetrieveLiveOps(DateTime date);
	void DeleteLiveOps();
}
