/*
 * Builds a PlayerIOService on a GameObject that survives scene loads, subscribes a logging handler
 * to each of its success, failure and delete events, and then starts it with Init. Log prints
 * string results as they are and turns any other result into JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// The persistent "OnlineObjects" object, made once before the first scene: it carries PlayerIOService,
	/// connected (Init) as the game starts, and logs each result event the service raises, so host runs
	/// show what came back.
	/// </summary>
	public static class OnlineObjects
	{
		public static void Build()
		{
			var go = new GameObject("OnlineObjects");
			// The object and its handlers outlive scene loads, so each call to Build adds another
			// service.
			Object.DontDestroyOnLoad(go);
			var io = go.AddComponent<PlayerIOService>();
			io.onInitializeFinishedE += (ok, message) => Log("Init " + (ok ? "succeeded" : "failed"), message);
			io.onTimeRequestFailedE += message => Log("Time request failed", message);
			io.onNewsRetrievalSuccessE += news => Log("News", news);
			io.onNewsRetrievalFailedE += message => Log("News failed", message);
			io.onDailyMissionRetrievalSuccessE += mission => Log("Daily mission", mission);
			io.onDailyMissionRetrievalFailedE += message => Log("Daily mission failed", message);
			io.onEventMissionRetrievalSuccessE += missions => Log("Event missions", missions);
			io.onEventMissionRetrievalFailedE += message => Log("Event missions failed", message);
			io.onIAPScheduleRetrievalSuccessE += schedule => Log("IAP schedule", schedule);
			io.onIAPScheduleRetrievalFailedE += message => Log("IAP schedule failed", message);
			io.onPlayerDataRetrievalSuccessE += players => Log("Player equip data", players);
			io.onPlayerDataRetrievalFailedE += message => Log("Player equip data failed", message);
			io.onPlayerDataDeleteFinishedE += message => Log("Player equip data delete", message);
			io.onLiveOpsRetrievalSuccessE += liveOps => Log("Live ops", liveOps);
			io.onLiveOpsRetrievalFailedE += message => Log("Live ops failed", message);
			// Init runs only after every handler is attached, so no result raised from Init onward
			// goes unlogged.
			io.Init();
		}

		static void Log(string what, object result)
		{
			// Non-string results become JSON, with StringEnumConverter writing enums by name; a
			// null result prints as "null".
			Debug.Log("[Online] " + what + ": " + (result as string ?? JsonConvert.SerializeObject(result, new StringEnumConverter())));
		}
	}
}
