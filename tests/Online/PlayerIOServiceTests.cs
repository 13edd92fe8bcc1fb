/*
 * Exercises PlayerIOService against the in-memory Player.IO server. The tests cover connecting and
 * its 30 s timeout, server time through the joined room, writing and reading daily and event
 * mission rows by date, the parsing of mission elements, and the errors given before any
 * connection. Service takes either the instance the started host has already connected or a fresh
 * component that nothing has initialised. Results come back through the service's success and
 * failed events, which the tests collect into lists.
 */
using System;
using System.Collections.Generic;
using PlayerIOClient;
using UnityEngine;
using Xunit;

namespace Game.Tests.Online
{
	/// <summary>
	/// PlayerIOService (on the host's persistent OnlineObjects) against the in-memory Player.IO server.
	/// </summary>
	public class PlayerIOServiceTests
	{
		/// <summary>
		/// The text each retrieval is expected to report when Init has not connected. Server time
		/// fails with a different message because it needs a room.
		/// </summary>
		const string NotConnected = "Connection to PlayerIO has yet to be established";

		/// <summary>A started host's service, connected as the game starts; or, not connected, a second one nothing has initialised.</summary>
		static PlayerIOService Service(bool connected)
		{
			Host.Program.Start();
			return connected ? UnityEngine.Object.FindObjectOfType<PlayerIOService>() : new GameObject("Unconnected").AddComponent<PlayerIOService>();
		}

		static MissionScenario Mission(int id, MissionTypes type, double target, int reward)
		{
			// Odd ids become single-run missions, so a list of ids gives both isSingleRun values.
			// This helper gives gear rewards and no extra reward.
			return new MissionScenario(id, type, id % 2 == 1, target, GameRewardTypes.REWARD_GEARS, reward, GameRewardTypes.NONE, 0);
		}

		static EventMissionScenario Event(int index, string start, string end)
		{
			// Each event runs from the start of its first day to 23:59:59 of its last, holds one
			// 100-meter run mission and uses "count" as its counter text.
			return new EventMissionScenario(index, start + " 00:00:00", end + " 23:59:59", "ev" + index, new List<MissionScenario> { Mission(0, MissionTypes.RUN_METERS, 100, 5) }, "Event " + index, "", "", "", "count");
		}

		[Fact]
		public void InitConnectsAndServerTimeComesBack()
		{
			PlayerIOService io = Service(false);
			var init = new List<string>();
			DateTime? time = null;
			io.onInitializeFinishedE += (ok, message) => init.Add(ok + " " + message);
			io.onTimeRequestSuccessE += t => time = t;
			// Init reports success after one frame. The server time is then expected within the
			// last minute of the current UTC time.
			io.Init();
			EngineDriver.Frame();
			io.RequestServerTime();
			EngineDriver.Frame();
			Assert.Equal(new[] { "True Connection Success" }, init);
			Assert.InRange(time.Value, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddSeconds(1));

			// Deinit leaves the room; Init joins again.
			string failed = null;
			io.onTimeRequestFailedE += m => failed = m;
			// After Deinit the time request fails with the no-room message and delivers no time. A
			// new Init makes it work again.
			io.Deinit();
			time = null;
			io.RequestServerTime();
			EngineDriver.Frame();
			Assert.Equal((null, "Belum ada Room"), (time, failed));
			io.Init();
			EngineDriver.Frame();
			io.RequestServerTime();
			EngineDriver.Frame();
			Assert.NotNull(time);
			Assert.Empty(EngineDriver.Errors);
		}

		[Fact]
		public void DailyMissionCreatedForADateIsRetrievedOnThatDateOnly()
		{
			PlayerIOService io = Service(true);
			var found = new List<DailyMissionScenario>();
			var failed = new List<string>();
			io.onDailyMissionRetrievalSuccessE += m => found.Add(m);
			io.onDailyMissionRetrievalFailedE += failed.Add;
			io.CreateDailyMission(new DailyMissionScenario(4, "2025/01/07 00:00:00", "2025/01/07 23:59:59", "tue",
				new List<MissionScenario> { Mission(0, MissionTypes.COLLECT_GEARS, 500, 100), Mission(1, MissionTypes.JUMP_TIMES, 40, 50), Mission(2, MissionTypes.DESTROY_BOSS, 2, 300) }));
			// A request at 18:00 on the scenario's day finds it. Midnight of the next day falls
			// outside the range and fails with the no-match message.
			io.RetrieveDailyMission(new DateTime(2025, 1, 7, 18, 0, 0));
			io.RetrieveDailyMission(new DateTime(2025, 1, 8));

			DailyMissionScenario daily = Assert.Single(found);
			Assert.Equal((4, "tue", "2025/01/07 00:00:00"), (daily.index, daily.keyword, daily.startTime));
			Assert.Equal(new[] { MissionTypes.COLLECT_GEARS, MissionTypes.JUMP_TIMES, MissionTypes.DESTROY_BOSS }, daily.missionElement.ConvertAll(m => m.missionType));
			Assert.Equal(new[] { "There is no object that matches the date." }, failed);
		}

		[Fact]
		public void MissionElementsParseByTheirIndex()
		{
			PlayerIOService io = Service(true);
			DailyMissionScenario daily = null;
			io.onDailyMissionRetrievalSuccessE += m => daily = m;
			// The elements are stored out of order and one of three slots is left empty. The ids
			// 10, 11, 0 show that elements are placed by the number in their key, and the empty
			// slot becomes a mission with type NONE.
			DatabaseObject row = new DatabaseObject().Set("index", 3).Set("startTime", new DateTime(2025, 2, 1)).Set("endTime", new DateTime(2025, 2, 1, 23, 0, 0));
			row.Set("missionElement1", new DatabaseObject().Set("id", 11).Set("missionType", (int)MissionTypes.RUN_METERS).Set("isSingleRun", true).Set("targetValue", 2500.0)
				.Set("mainRewardType", (int)GameRewardTypes.REWARD_BATTERY).Set("mainRewardValue", 2).Set("extraRewardType", (int)GameRewardTypes.REWARD_GEARS).Set("extraRewardValue", 70));
			row.Set("missionElement0", new DatabaseObject().Set("id", 10).Set("missionType", (int)MissionTypes.DESTROY_MINIONS).Set("targetValue", 30.0));
			PlayerIOServer.Table("DailyMissionSchedule")["DailyMissionSchedule3"] = row;
			io.RetrieveDailyMission(new DateTime(2025, 2, 1));

			Assert.Equal(new[] { 10, 11, 0 }, daily.missionElement.ConvertAll(m => m.id));
			MissionScenario second = daily.missionElement[1];
			Assert.Equal((MissionTypes.RUN_METERS, true, 2500.0, GameRewardTypes.REWARD_BATTERY, 2, GameRewardTypes.REWARD_GEARS, 70),
				(second.missionType, second.isSingleRun, second.targetValue, second.mainRewardType, second.mainRewardValue, second.extraRewardType, second.extraRewardValue));
			Assert.Equal(MissionTypes.NONE, daily.missionElement[2].missionType);
		}

		[Fact]
		public void EventMissionsOutsideTheDateAreLeftOutAndNoneFails()
		{
			PlayerIOService io = Service(true);
			List<EventMissionScenario> found = null;
			var failed = new List<string>();
			io.onEventMissionRetrievalSuccessE += list => found = list;
			io.onEventMissionRetrievalFailedE += failed.Add;
			// The first event ends the day before the query, the next two cover the query day, and
			// the last starts later. A query at 15:00 on that day returns just the middle two, in
			// order.
			io.CreateEventMission(Event(0, "2025/01/01", "2025/01/09"));
			io.CreateEventMission(Event(1, "2025/01/05", "2025/01/20"));
			io.CreateEventMission(Event(2, "2025/01/10", "2025/01/31"));
			io.CreateEventMission(Event(3, "2025/02/10", "2025/02/14"));
			io.RetrieveEventMission(new DateTime(2025, 1, 10, 15, 0, 0));
			Assert.Equal(new[] { "Event 1", "Event 2" }, found.ConvertAll(e => e.title));
			Assert.Equal("count", found[0].counterText);
			Assert.Empty(failed);

			// A day with no event fails with the no-match message. After DeleteEventMissions the
			// same kind of query fails with BigDBObjectDoesNotExist instead.
			io.RetrieveEventMission(new DateTime(2025, 2, 5));
			io.DeleteEventMissions();
			io.RetrieveEventMission(new DateTime(2025, 1, 10));
			Assert.Equal(new[] { "There is no object that matches the date.", "BigDBObjectDoesNotExist" }, failed);
		}

		[Fact]
		public void RequestsBeforeConnectingFailWithNotYetConnected()
		{
			PlayerIOService io = Service(false);
			var failed = new List<string>();
			io.onDailyMissionRetrievalFailedE += failed.Add;
			io.onEventMissionRetrievalFailedE += failed.Add;
			io.onIAPScheduleRetrievalFailedE += failed.Add;
			io.onNewsRetrievalFailedE += failed.Add;
			io.onPlayerDataRetrievalFailedE += failed.Add;
			io.onLiveOpsRetrievalFailedE += failed.Add;
			io.onTimeRequestFailedE += failed.Add;
			DateTime day = new DateTime(2025, 1, 6);
			// Each request fails within the call itself, with no frame run. Six report
			// NotConnected, and the time request reports the no-room message.
			io.RetrieveDailyMission(day);
			io.RetrieveEventMission(day);
			io.RetrieveIAPSchedule(day);
			io.RetrieveNewsByDate(day, day.AddDays(7));
			io.RetrievePlayerEquipsData(new[] { "p1" });
			io.RetrieveLiveOps(day);
			io.RequestServerTime();
			Assert.Equal(new[] { NotConnected, NotConnected, NotConnected, NotConnected, NotConnected, NotConnected, "Belum ada Room" }, failed);
		}

		[Fact]
		public void ConnectTimesOutAfter30SecondsWithoutAnswer()
		{
			PlayerIOService io = Service(false);
			var init = new List<string>();
			io.onInitializeFinishedE += (ok, message) => init.Add(ok + " " + message);
			// With the server not answering, nothing arrives by 29.9 s, and the timeout result
			// comes by 30.1 s.
			PlayerIOServer.Responding = false;
			io.Init();
			EngineDriver.Run(29.9f);
			Assert.Empty(init);
			EngineDriver.Run(0.2f);
			Assert.Equal(new[] { "False Connection Timed Out." }, init);
		}
	}
}
