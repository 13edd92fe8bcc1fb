/*
 * Wraps a Player.IO client for a Unity game. It connects with a random user ID and joins a service
 * room, then stores and loads schedules (daily missions, event missions, IAP, live ops), news,
 * mails, player equipment and gameplay reports in BigDB tables. Init must run first: it creates
 * the message list, starts the connection and starts a per-frame coroutine that enforces the
 * 30-second connection timeout and drains room messages. A request made before the client or room
 * exists calls its own failure callback at once with NotYetConnected. Results come back through
 * Player.IO callbacks, which parse the database objects and raise the matching public event if it
 * has subscribers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Newtonsoft.Json;
using LitJson;
using PlayerIOClient;

/// <summary>
/// Being a MonoBehaviour lets Init start the update coroutine with StartCoroutine, so the component
/// has to sit on an active GameObject.
/// </summary>
public class PlayerIOService : MonoBehaviour, IIOService
{
#pragma warning disable 0067

	public event IOInitializeFinishedHandler onInitializeFinishedE;

	public event IOTimeRequestSuccessHandler onTimeRequestSuccessE;

	public event IOTimeRequestFailedHandler onTimeRequestFailedE;

	public event IONewsRetrievalSuccessHandler onNewsRetrievalSuccessE;

	public event IONewsRetrievalFailedHandler onNewsRetrievalFailedE;

	public event IOMessageRetrievalSuccessHandler onMessageRetrievalSuccessE;

	public event IOMessageRetrievalFailedHandler onMessageRetrievalFailedE;
	
	public event IODailyMissionRetrievalSuccessHandler onDailyMissionRetrievalSuccessE;

	public event IODailyMissionRetrievalFailedHandler onDailyMissionRetrievalFailedE;
	
  public event IOEventMissionRetrievalSuccessHandler onEventMissionRetrievalSuccessE;

	public event IOEventMissionRetrievalFailedHandler onEventMissionRetrievalFailedE;
  
	public event IOIAPScheduleRetrievalSuccessHandler onIAPScheduleRetrievalSuccessE;

	public event IOIAPScheduleRetrievalFailedHandler onIAPScheduleRetrievalFailedE;

	public event IOPlayerDataRetrievalSuccessHandler onPlayerDataRetrievalSuccessE;

	public event IOPlayerDataRetrievalFailedHandler onPlayerDataRetrievalFailedE;

	public event IOPlayerDataDeleteFinishedHandler onPlayerDataDeleteFinishedE;

	public event IOLiveOpsCreationFinishedHandler onLiveOpsCreationFinishedE;

	public event IOLiveOpsRetrievalSuccessHandler onLiveOpsRetrievalSuccessE;

	public event IOLiveOpsRetrievalFailedHandler onLiveOpsRetrievalFailedE;
#pragma warning restore 0067

    /// <summary>
    /// Seconds allowed after StartConnectionCountdown for a connection to finish, compared against
    /// Unity's Time.time in UpdateConnectionStatus.
    /// </summary>
    private const int TIMEOUT_WINDOW = 30;
#region IO Connection Variables
    private const string CONNECTION_TYPE_USER  = "dbreadonly"; 
    /// <summary>
    /// This connection ID is the one passed to PlayerIO.Connect.
    /// </summary>
    private const string CONNECTION_TYPE_ADMIN = "public";

    /// <summary>
    /// True while a connect or room join is pending. FinishedInitialize clears it, so the
    /// initialize event fires once per countdown, and the timeout check runs only while it is set.
    /// </summary>
    private bool isConnecting;
    /// <summary>
    /// Time.time when the current countdown started.
    /// </summary>
    private float connectingStartTime;
    private string tempPlayerID;

	  /// <summary>
	  /// Set only by OnClientConnectSuccess. BigDB calls check it and fail with NotYetConnected
	  /// while it is null.
	  /// </summary>
	  private PlayerIOClient.Client client;
    /// <summary>
    /// Set when the service room is joined. RequestServerTime needs it, and Deinit unsubscribes,
    /// disconnects and clears it.
    /// </summary>
    private PlayerIOClient.Connection roomConnection;
    /// <summary>
    /// Room messages queued by HandleMessage and emptied once per frame by ProcessMessageQueue.
    /// Init creates it before connecting, so it exists before any message can arrive.
    /// </summary>
    private List<PlayerIOClient.Message> messages;

    private bool isConnected;
    private bool isRoomJoined;

    /// <summary>
    /// Midnight of the day passed to RetrieveEventMission, which the success callback filters by.
    /// If a second call is made before the first returns, both results are filtered by the newer
    /// day.
    /// </summary>
    private DateTime activeEventMissionRetrievalTime;
    /// <summary>
    /// Midnight of the day last passed to RetrieveLiveOps.
    /// </summary>
    private DateTime liveOpsRetrievalDate;
#endregion

#region IO Connection Methods

    /// <summary>
    /// Connects with a user ID built from "TAUser" and a random number from 0 to 999999, e.g.
    /// "TAUser42017". Success continues in OnClientConnectSuccess, which joins the room. The
    /// countdown started here bounds the attempt until then.
    /// </summary>
    private void ConnectIOService()
    {
		    System.Random rand = new System.Random();
		    string tempPlayerID = "TAUser"+rand.Next(0, 1000000);
        string gameID = "YOUR_PLAYERIO_GAME_ID";
        PlayerIO.Connect(gameID, CONNECTION_TYPE_ADMIN, tempPlayerID, null, null, null, OnClientConnectSuccess, OnClientConnectError);
        StartConnectionCountdown();
    }

    /// <summary>
    /// Creates or joins the room with ID "$service-room$" of room type "TimeGetter", passing true
    /// for room visibility. Success and failure both lead to FinishedInitialize.
    /// </summary>
    private void JoinIORoom()
    {
        if (client != null)
        {
            client.Multiplayer.CreateJoinRoom("$service-room$", "TimeGetter", true, null, null, OnRoomConnectSuccess, OnRoomConnectFailed);
        }
        else
        {
            OnRoomConnectFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to established"));
        }
        // The countdown restarts after the join request, so the room join gets its own 30-second
        // window apart from the client connect.
        StartConnectionCountdown();
    }

    /// <summary>
    /// Stores the client for all later BigDB calls and moves straight on to the room join.
    /// Initialization is reported only after the join ends.
    /// </summary>
    private void OnClientConnectSuccess(Client client)
    {
		    TADebug.Log(DebugFeature.ONLINE_IO, "IO Client connect success");
        this.client = client;
        isConnected = true;
        JoinIORoom();
    }

    /// <summary>
    /// A connect error ends initialization as failed, with the library's error message. No retry is
    /// made here.
    /// </summary>
    void OnClientConnectError(PlayerIOError error)
    {
		    TADebug.LogWarning(DebugFeature.ONLINE_IO, "IO Client connect failed " + error.Message);
        FinishedInitialize(false, error.Message);
    }

    /// <summary>
    /// Subscribing HandleMessage here routes server replies, such as the answer to
    /// RequestServerTime, into the message queue. If the timeout already ended initialization, the
    /// room is still stored but no initialize event is raised.
    /// </summary>
    void OnRoomConnectSuccess(PlayerIOClient.Connection connection)
    {
		    TADebug.Log(DebugFeature.ONLINE_IO, "Joined Room.");
        isRoomJoined = true;
        roomConnection = connection;

        roomConnection.OnMessage += HandleMessage;

        FinishedInitialize(true, null);
    }

    void OnRoomConnectFailed(PlayerIOError error)
    {
		    TADebug.LogWarning(DebugFeature.ONLINE_IO, "Error Joining Room: " + error.ToString());
        FinishedInitialize(false, error.Message);
    }

    /// <summary>
    /// Only queues the message. Parsing happens on the next coroutine pass in ProcessMessageQueue,
    /// inside Unity's frame loop.
    /// </summary>
    void HandleMessage(object sender, PlayerIOClient.Message message)
    {
        messages.Add(message);
    }

    private void StartConnectionCountdown()
    {
        isConnecting = true;
        connectingStartTime = Time.time;
    }

    /// <summary>
    /// Raises onInitializeFinishedE only while isConnecting is set, then clears it. A late callback
    /// after a timeout, or a timeout check after success, is therefore dropped. On success the
    /// message is the fixed "Connection Success" and the error argument is ignored.
    /// </summary>
    private void FinishedInitialize(bool isSuccess, string error)
    {
        if (isConnecting)
        {
            isConnecting = false;
            if (isSuccess)
            {
                if (onInitializeFinishedE != null)
                {
                    onInitializeFinishedE(true, "Connection Success");
                }
            }
            else
            {
                if (onInitializeFinishedE != null)
                {
                    onInitializeFinishedE(false, error);
                }
            }
        }
    }

    /// <summary>
    /// Example: a countdown started at Time.time 10 times out on the first frame where Time.time
    /// passes 40. FinishedInitialize then clears isConnecting, so the warning is logged once per
    /// countdown.
    /// </summary>
    void UpdateConnectionStatus()
    {
        if (isConnecting && Time.time - connectingStartTime > TIMEOUT_WINDOW)
        {
            TADebug.LogWarning(DebugFeature.ONLINE_IO, "Connection Timed Out.");
            FinishedInitialize(false, "Connection Timed Out.");
        }
    }
#endregion

    #region Daily Mission Methods
    /// <summary>
    /// Stores one daily schedule under key "DailyMissionSchedule" plus its index, e.g. index 7
    /// gives "DailyMissionSchedule7". DeleteDailyMissions removes indexes 0 to 499 only. Start and
    /// end strings go through DateTime.Parse before any request is sent, and it throws on text it
    /// cannot read.
    /// </summary>
    public void CreateDailyMission(DailyMissionScenario mission)
    {
        string table = "DailyMissionSchedule";
        if (client != null)
        {
            DatabaseObject dbObject = new DatabaseObject();
            dbObject.Set(DailyMissionScenario.INDEX, mission.index);
            dbObject.Set(DailyMissionScenario.START_TIME, DateTime.Parse(mission.startTime));
            dbObject.Set(DailyMissionScenario.END_TIME, DateTime.Parse(mission.endTime));
            dbObject.Set(DailyMissionScenario.KEYWORD, mission.keyword);

            // Each element becomes a nested object under the element prefix plus its position (0,
            // 1, 2 and so on), the layout ParseMissionScenario reads back.
            for (int i = 0; i < mission.missionElement.Count; i++)
            {
                var elementObject = CreateMissionScenarioDBObject(mission.missionElement[i]);
                dbObject.Set(DailyMissionScenario.MISSION_ELEMENT + i.ToString(), elementObject);
            }

            client.BigDB.CreateObject(table, table + mission.index.ToString(), dbObject, OnDatabaseCreateSuccess, OnDatabaseCreateFailed);
        }
        else
        {
            OnDatabaseCreateFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to established"));
        }
    }

    /// <summary>
    /// The time of day in date is dropped. It loads schedules whose start time, by the
    /// ByStartTimeAscending index, lies from midnight of that day to midnight of the next. The
    /// success handler uses only the first, earliest-starting match.
    /// </summary>
    public void RetrieveDailyMission(DateTime date)
    {
        RetrieveDatabaseByTimeRange(date.Date, date.Date.AddDays(1), "DailyMissionSchedule", "ByStartTimeAscending", OnDailyMissionDatabaseRetrieveSuccess, OnDailyMissionDatabaseRetrieveFailed);
    }

    public void DeleteDailyMissions()
    {
        DeleteIndexedDatabaseByKey("DailyMissionSchedule");
    }

    /// <summary>
    /// With no match, the failure event is raised with BigDBObjectDoesNotExist instead of the
    /// success event getting an empty result.
    /// </summary>
    void OnDailyMissionDatabaseRetrieveSuccess(DatabaseObject[] DBObjects)
    {
        if (DBObjects.Length > 0)
        {
            if (onDailyMissionRetrievalSuccessE != null)
            {
                onDailyMissionRetrievalSuccessE(ParseDailyMission(DBObjects[0], 3));
            }
        }
        else
        {
            OnDailyMissionDatabaseRetrieveFailed(new PlayerIOError(ErrorCode.BigDBObjectDoesNotExist, "There is no object that matches the date."));
        }
    }

    void OnDailyMissionDatabaseRetrieveFailed(PlayerIOError error)
    {
        if (onDailyMissionRetrievalFailedE != null)
        {
            onDailyMissionRetrievalFailedE(error.Message);
        }
    }

    /// <summary>
    /// Reads a fixed number of elements (three from the daily callback), so the stored schedule
    /// needs that many element objects. Times become "yyyy/MM/dd HH:mm:ss" strings again, the form
    /// the scenario objects are built with.
    /// </summary>
    DailyMissionScenario ParseDailyMission(DatabaseObject DBObject, int missionAmount)
    {
        List<MissionScenario> missions = ParseListOfMissionScenario(DBObject, missionAmount);

        return new DailyMissionScenario(DBObject.GetInt(DailyMissionScenario.INDEX), DBObject.GetDateTime(DailyMissionScenario.START_TIME).ToString("yyyy/MM/dd HH:mm:ss"), DBObject.GetDateTime(DailyMissionScenario.END_TIME).ToString("yyyy/MM/dd HH:mm:ss"), DBObject.GetString(DailyMissionScenario.KEYWORD), missions);
    }

    #endregion

    #region Event Mission Methods
    /// <summary>
    /// Uses the same key scheme and the same index, time, keyword and element field names as
    /// CreateDailyMission. It adds the title, subtitle, description, image URL and counter text
    /// fields that ParseRetrievedEventMission reads back.
    /// </summary>
    public void CreateEventMission(EventMissionScenario mission)
    {
        string table = "EventMissionSchedule";
        if (client != null)
        {
            DatabaseObject dbObject = new DatabaseObject();
            dbObject.Set(DailyMissionScenario.INDEX, mission.index);
            dbObject.Set(DailyMissionScenario.START_TIME, DateTime.Parse(mission.startTime));
            dbObject.Set(DailyMissionScenario.END_TIME, DateTime.Parse(mission.endTime));
            dbObject.Set(DailyMissionScenario.KEYWORD, mission.keyword);
            dbObject.Set(EventMissionScenario.TITLE, mission.title);
            dbObject.Set(EventMissionScenario.SUB_TITLE, mission.subTitle);
            dbObject.Set(EventMissionScenario.DESCRIPTION, mission.description);
            dbObject.Set(EventMissionScenario.IMAGE_URL, mission.imageURL);
            dbObject.Set(EventMissionScenario.COUNTER_TEXT, mission.counterText);

            for(int i = 0; i < mission.missionElement.Count; i++)
            {
                var elementObject = CreateMissionScenarioDBObject(mission.missionElement[i]);
                dbObject.Set(DailyMissionScenario.MISSION_ELEMENT + i.ToString(), elementObject);
            }

            client.BigDB.CreateObject(table, table + mission.index.ToString(), dbObject, OnDatabaseCreateSuccess, OnDatabaseCreateFailed);
        }
        else
        {
            OnDatabaseCreateFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to established"));
        }
    }

    /// <summary>
    /// Loads up to 50 schedules whose start lies from 14 days before to 30 days after the given
    /// day, and saves that day for the success callback's filter. An event that started more than
    /// 14 days earlier is not loaded even if it is still running.
    /// </summary>
    public void RetrieveEventMission(DateTime date)
    {
        activeEventMissionRetrievalTime = date.Date;
        RetrieveDatabaseByTimeRange(date.Date.AddDays(-14), date.Date.AddDays(30), "EventMissionSchedule", "ByStartTimeAscending", OnEventMissionRetrieveSuccess, OnEventMissionRetrieveFailed);
    }

    public void DeleteEventMissions()
    {
        DeleteIndexedDatabaseByKey("EventMissionSchedule");
    }

    /// <summary>
    /// Keeps only schedules active on the saved day: start at or before its midnight and end at or
    /// after it. With the saved day at 00:00, a mission ending that day at 18:00 is kept, but one
    /// starting that day at 09:00 is dropped because it starts after midnight. Each object is read
    /// with five elements.
    /// </summary>
    void OnEventMissionRetrieveSuccess(DatabaseObject[] DBObjects)
    {
        if (DBObjects.Length > 0)
        {
            List<EventMissionScenario> activeEventMissionScenarios = new List<EventMissionScenario>();
            for (int i = 0; i < DBObjects.Length; i++)
            {
                var currMissionScenario = ParseRetrievedEventMission(DBObjects[i], 5);

                // The strings formatted by ParseRetrievedEventMission are parsed back to DateTime
                // here for the comparison.
                DateTime currMissionStartDate = DateTime.Parse(currMissionScenario.startTime);
                DateTime currMissionEndDate = DateTime.Parse(currMissionScenario.endTime);

                if ((currMissionStartDate.CompareTo(activeEventMissionRetrievalTime) <= 0 && currMissionEndDate.CompareTo(activeEventMissionRetrievalTime) >= 0))
                {
                    activeEventMissionScenarios.Add(currMissionScenario);
                }
            }

            // If objects were loaded but none is active on the saved day, it is still reported as
            // a failure.
            if (activeEventMissionScenarios.Count > 0)
            {
                if (onEventMissionRetrievalSuccessE != null)
                {
                    onEventMissionRetrievalSuccessE(activeEventMissionScenarios);
                }
            }
            else
            {
                OnEventMissionRetrieveFailed(new PlayerIOError(ErrorCode.BigDBObjectDoesNotExist, "There is no object that matches the date."));
            }
        }
        else
        {
            OnEventMissionRetrieveFailed(new PlayerIOError(ErrorCode.BigDBObjectDoesNotExist, ErrorCode.BigDBObjectDoesNotExist.ToString()));
        }
    }

    void OnEventMissionRetrieveFailed(PlayerIOError error)
    {
        if (onEventMissionRetrievalFailedE != null)
        {
            onEventMissionRetrievalFailedE(error.Message);
        }
    }

    EventMissionScenario ParseRetrievedEventMission(DatabaseObject DBObject, int missionAmount)
    {
        List<MissionScenario> missions = ParseListOfMissionScenario(DBObject, missionAmount);

        return new EventMissionScenario(DBObject.GetInt(DailyMissionScenario.INDEX), DBObject.GetDateTime(DailyMissionScenario.START_TIME).ToString("yyyy/MM/dd HH:mm:ss"), 
	        DBObject.GetDateTime(DailyMissionScenario.END_TIME).ToString("yyyy/MM/dd HH:mm:ss"), DBObject.GetString(DailyMissionScenario.KEYWORD), missions,
	        DBObject.GetString(EventMissionScenario.TITLE), DBObject.GetString(EventMissionScenario.SUB_TITLE), DBObject.GetString(EventMissionScenario.DESCRIPTION), DBObject.GetString(EventMissionScenario.IMAGE_URL), DBObject.GetString(EventMissionScenario.COUNTER_TEXT));
    }
    #endregion

    #region IAP Schedule Methods
    /// <summary>
    /// Field names here are literal strings, not the scenario constants. The active IAP list is
    /// stored as one JSON text made by LitJson's JsonMapper, and OnIAPScheduleRetrieveSuccess reads
    /// it back with the same library.
    /// </summary>
    public void CreateIAPSchedule(IAPScenario iapScenario)
    {
        if (client != null)
        {
            DatabaseObject dbObject = new DatabaseObject();
            dbObject.Set("index", iapScenario.index);
            dbObject.Set("startTime", DateTime.Parse(iapScenario.startTime));
            dbObject.Set("endTime", DateTime.Parse(iapScenario.endTime));
            dbObject.Set("activeIAP", JsonMapper.ToJson(iapScenario.activeIAP));

            client.BigDB.CreateObject("IAPSchedule", "IAPSchedule" + iapScenario.index, dbObject, OnDatabaseCreateSuccess, OnDatabaseCreateFailed);
        }
        else
        {
            OnDatabaseCreateFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to be established"));
        }
    }

    /// <summary>
    /// Asks for at most one object whose start falls from midnight of the given day to midnight of
    /// the next.
    /// </summary>
    public void RetrieveIAPSchedule(DateTime date)
    {
		TADebug.Log(DebugFeature.ONLINE_IO, "Retrieving IAP schedule for date " + date);
        if (client != null)
        {
            client.BigDB.LoadRange("IAPSchedule", "ByStartTimeAscending", null, date.Date, date.Date.AddDays(1), 1, OnIAPScheduleRetrieveSuccess, OnIAPScheduleRetrieveFailed);
        }
        else
        {
            OnIAPScheduleRetrieveFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to be established"));
        }
    }

    /// <summary>
    /// Rebuilds the scenario from the first object. The activeIAP text has to be a JSON array of
    /// strings for JsonMapper.ToObject to produce the list.
    /// </summary>
    void OnIAPScheduleRetrieveSuccess(DatabaseObject[] DBObjects)
    {
        if (DBObjects.Length > 0)
        {
            DatabaseObject DBObject = DBObjects[0];
            IAPScenario scenario = new IAPScenario(DBObject.GetInt("index"), DBObject.GetDateTime("startTime").ToString("yyyy/MM/dd HH:mm:ss"), DBObject.GetDateTime("endTime").ToString("yyyy/MM/dd HH:mm:ss"), JsonMapper.ToObject<List<string>>(DBObject.GetString("activeIAP")));
            if (onIAPScheduleRetrievalSuccessE != null)
            {
                onIAPScheduleRetrievalSuccessE(scenario);
            }
        }
        else
        {
            OnIAPScheduleRetrieveFailed(new PlayerIOError(ErrorCode.NotYetConnected, "There is no such database defined"));
        }
    }

    void OnIAPScheduleRetrieveFailed(PlayerIOError error)
    {
        if (onIAPScheduleRetrievalFailedE != null)
        {
            onIAPScheduleRetrievalFailedE(error.Message);
        }
    }

    /// <summary>
    /// Deletes keys "IAPSchedule0" to "IAPSchedule299" in one call, so schedules saved with a
    /// higher index stay.
    /// </summary>
    public void DeleteIAPSchedule()
    {
        if (client != null)
        {
            List<string> dbKeys = new List<string>();
            for (int i = 0; i < 300; i++)
            {
                dbKeys.Add("IAPSchedule" + i.ToString());
            }
            client.BigDB.DeleteKeys("IAPSchedule", dbKeys.ToArray(), OnDatabaseDeleteSuccess, OnDatabaseDeleteFailed);
        }
        else
        {
            OnDatabaseDeleteFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to be established"));
        }
    }
    #endregion

    #region LiveOps Methods
    /// <summary>
    /// The whole container is serialized with Newtonsoft's JsonConvert into the contents field. The
    /// start and end dates are also stored as separate DateTime fields so the ByStartTimeAscending
    /// range query can find the object.
    /// </summary>
    public void CreateLiveOps(LiveOpsContainer liveOps)
    {
        string table = "LiveOpsSchedule";
        if (client != null)
        {
	        DatabaseObject dbObject = new DatabaseObject();
	        dbObject.Set(LiveOpsContainer.START_DATE, DateTime.Parse(liveOps.startDate));
	        dbObject.Set(LiveOpsContainer.END_DATE, DateTime.Parse(liveOps.endDate));
	        dbObject.Set(LiveOpsContainer.CONTENTS, JsonConvert.SerializeObject(liveOps));
		        
            client.BigDB.CreateObject(table, table + liveOps.index.ToString(), dbObject, OnDatabaseCreateSuccess, OnDatabaseCreateFailed);
        }
        else
        {
            OnDatabaseCreateFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to established"));
        }
    }

    /// <summary>
    /// The range covers the day from 00:00:00 to 23:59:59, one second before the next midnight.
    /// Only the first matching object is used.
    /// </summary>
    public void RetrieveLiveOps(DateTime date)
    {
	    liveOpsRetrievalDate = date.Date;
        RetrieveDatabaseByTimeRange(liveOpsRetrievalDate.Date, liveOpsRetrievalDate.Date.AddDays(1).AddSeconds(-1), "LiveOpsSchedule", "ByStartTimeAscending", OnLiveOpsRetrieveSuccess, OnLiveOpsRetrievalFailed);
    }

    public void DeleteLiveOps()
    {
        DeleteIndexedDatabaseByKey("LiveOpsSchedule");
    }

    /// <summary>
    /// Only the contents field is read back and deserialized into the container. The separate date
    /// fields serve the range query.
    /// </summary>
    void OnLiveOpsRetrieveSuccess(DatabaseObject[] DBObjects)
    {
        if (DBObjects.Length > 0)
        {
	        var liveOpsString = DBObjects[0].GetString(LiveOpsContainer.CONTENTS);
	        var liveOps = JsonConvert.DeserializeObject<LiveOpsContainer>(liveOpsString);
            if (onLiveOpsRetrievalSuccessE != null)
            {
                onLiveOpsRetrievalSuccessE(liveOps);
            }
        }
        else
        {
            OnLiveOpsRetrievalFailed(new PlayerIOError(ErrorCode.BigDBObjectDoesNotExist, "There is no object that matches the date."));
        }
    }

    void OnLiveOpsRetrievalFailed(PlayerIOError error)
    {
        if (onLiveOpsRetrievalFailedE != null)
        {
            onLiveOpsRetrievalFailedE(error.Message);
        }
    }
    #endregion

    #region Create Objects

    /// <summary>
    /// Writes a mail under key "OnlineMessageDB-" plus its id, with the gift type enum stored as
    /// its int value. Start and end times are stored as given, with no parsing.
    /// </summary>
    public void CreateMessageMail(MessageMail item)
    {
        if (client != null)
        {
            DatabaseObject dbObject = new DatabaseObject();
	        dbObject.Set(Mail.ID, item.id);
	        dbObject.Set(Mail.DESCRIPTION, item.description);
	        dbObject.Set(MessageMail.SENDER_NAME, item.senderName);
	        dbObject.Set(Mail.START_TIME, item.startTime);
	        dbObject.Set(Mail.END_TIME, item.endTime);
	        dbObject.Set(MessageMail.GIFT_TYPE, (int)item.giftType);
	        dbObject.Set(MessageMail.GIFT_AMOUNT, item.giftAmount);
            client.BigDB.CreateObject("OnlineMessageDB", "OnlineMessageDB-" + item.id, dbObject, OnDatabaseCreateSuccess, OnDatabaseCreateFailed);
        }
        else
        {
            OnDatabaseCreateFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to be established"));
        }
    }

    /// <summary>
    /// Writes a news item under "NewsDB-" plus its id, using the literal field names that
    /// OnNewsRetrievalSuccess reads back.
    /// </summary>
    public void CreateOnlineNews(OnlineNews news)
    {
        if (client != null)
        {
            DatabaseObject dbObject = new DatabaseObject();
            dbObject.Set("id", news.id);
            dbObject.Set("description", news.description);
            dbObject.Set("imageURL", news.imageURL);
            dbObject.Set("startTime", news.startTime);
            dbObject.Set("endTime", news.endTime);
            client.BigDB.CreateObject("NewsDB", "NewsDB-" + news.id.ToString(), dbObject, OnDatabaseCreateSuccess, OnDatabaseCreateFailed);
        }
        else
        {
            OnDatabaseCreateFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to established"));
        }
    }
    #endregion

    #region Retrieve Request Methods
    /// <summary>
    /// Loads at most 10 news items whose start time lies between the two dates, by the
    /// ByStartTimeAscending index.
    /// </summary>
    public void RetrieveNewsByDate(DateTime fromDate, DateTime toDate)
    {
        if (client != null)
        {
            client.BigDB.LoadRange("NewsDB", "ByStartTimeAscending", null, fromDate, toDate, 10, OnNewsRetrievalSuccess, OnNewsRetrievalFailed);
        }
        else
        {
            OnNewsRetrievalFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to be established"));
        }
    }

    #endregion
    #region Retrieve Success/Failed Methods

    /// <summary>
    /// Unlike the schedule callbacks, this raises the success event even when nothing matched,
    /// passing an empty array.
    /// </summary>
    void OnNewsRetrievalSuccess(DatabaseObject[] DBobjects)
    {
        OnlineNews[] retrievedNewsArray = new OnlineNews[DBobjects.Length];
        for (int i = 0; i < retrievedNewsArray.Length; i++)
        {
            retrievedNewsArray[i] = new OnlineNews(DBobjects[i].GetInt("id"), DBobjects[i].GetString("description"), DBobjects[i].GetString("imageURL"), DBobjects[i].GetDateTime("startTime"), DBobjects[i].GetDateTime("endTime"), false);
        }

        if (onNewsRetrievalSuccessE != null)
        {
            onNewsRetrievalSuccessE(retrievedNewsArray);
        }
    }

    void OnNewsRetrievalFailed(PlayerIOError error)
    {
        if (onNewsRetrievalFailedE != null)
        {
            onNewsRetrievalFailedE(error.Message);
        }
    }

#endregion
    /// <summary>
    /// Builds one gameplay record from the progress singleton's player and equipped item plus the
    /// session trackables. Scores, gears and duration are cast to int, so fractions are dropped,
    /// e.g. 125.9 seconds of play is stored as 125.
    /// </summary>
    public void CreatePlayerReport(GameTrackables trackables)
    {
	    TADebug.Log(DebugFeature.GAMEPLAY, "Creating player report..");
        if (client != null)
        {
            DatabaseObject dbObject = new DatabaseObject();
            // Device model, name and unique identifier are joined with " - " into one field.
            dbObject.Set("device", string.Format("{0} - {1} - {2}", SystemInfo.deviceModel, SystemInfo.deviceName, SystemInfo.deviceUniqueIdentifier));
            // Player stats
            dbObject.Set("level", PlayerProgress.Instance.Player.PlayerLevel.Level + PlayerProgress.Instance.Player.PlayerLevel.Percent);
            
            // Current equipped armor
            dbObject.Set("armorName", PlayerProgress.Instance.Inventory.EquippedItem().EquipData().equipName);
            dbObject.Set("armorRank", PlayerProgress.Instance.Inventory.EquippedItem().Rank());
            dbObject.Set("armorLevel", PlayerProgress.Instance.Inventory.EquippedItem().xpLevel.level + PlayerProgress.Instance.Inventory.EquippedItem().xpLevel.levelPercent);
           
            // Score and other trackables 
            dbObject.Set("baseScore", (int)trackables.BaseGameScore);
            dbObject.Set("gameScore", (int)trackables.GameScore);
            dbObject.Set("distance", trackables.Distance);
            dbObject.Set("gears", (int)trackables.Gears);
            dbObject.Set("startTime", trackables.SessionStartTime );
            dbObject.Set("duration", (int)trackables.GameplayTime.TotalSeconds );
            dbObject.Set("enemies", trackables.TotalEnemiesDestroyed );
            dbObject.Set("boss", trackables.BossDestroyed );
            dbObject.Set("revives", trackables.ReviveAmount );

	        // The key joins the first five characters of the device identifier with the month,
	        // day, hour, minute and second of the session start, with no year. Substring throws if
	        // the identifier is shorter than five characters.
	        string deviceKey = SystemInfo.deviceUniqueIdentifier.Substring(0, 5);
            string key = string.Format("{0}-m{1}-d{2}-h{3}-m{4}-s{5}", deviceKey, trackables.SessionStartTime.Month, trackables.SessionStartTime.Day, trackables.SessionStartTime.Hour, trackables.SessionStartTime.Minute ,trackables.SessionStartTime.Second);
            client.BigDB.CreateObject("GameplayTestData", key, dbObject, OnDatabaseCreateSuccess, OnDatabaseCreateFailed);
        }
        else
        {
            OnDatabaseCreateFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to be established"));
        }
    }

    /// <summary>
    /// The player ID is the object key in the PlayerEquip table. RetrievePlayerEquipsData and
    /// DeletePlayerEquipData find records by that same ID.
    /// </summary>
    public void CreatePlayerEquipData(UserEquipData equipData)
    {
        if (client != null)
        {
		        TADebug.Log(DebugFeature.ONLINE_IO, "Creating Player Data of " + equipData.playerID);
            DatabaseObject dbObject = new DatabaseObject();

            dbObject.Set(UserEquipData.PLAYER_NAME, equipData.playerName);
            dbObject.Set(UserEquipData.PLAYER_LEVEL, equipData.playerLevel);
            dbObject.Set(UserEquipData.ARMOR_ID, equipData.armorID);
            dbObject.Set(UserEquipData.ARMOR_LEVEL, equipData.armorLevel);
            
            client.BigDB.CreateObject("PlayerEquip", equipData.playerID, dbObject, OnDatabaseCreateSuccess, OnDatabaseCreateFailed);
        }
        else
        {
            OnDatabaseCreateFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to established"));
        }
    }

    /// <summary>
    /// Both outcomes raise onPlayerDataDeleteFinishedE: the fixed text "SUCCESS" on success, or the
    /// error message on failure. Subscribers tell them apart by that string.
    /// </summary>
    public void DeletePlayerEquipData(string playerID)
    {
        if (client != null)
        {
		        TADebug.Log(DebugFeature.ONLINE_IO, "Deleting Player data of " + playerID);
            client.BigDB.DeleteKeys("PlayerEquip", new string[] {playerID}, OnPlayerEquipDataDeleteSuccess, OnPlayerEquipDataDeleteFailed);
        }
        else
        {
            OnPlayerEquipDataDeleteFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to established"));
        }
    }

    void OnPlayerEquipDataDeleteSuccess()
    {
        if (onPlayerDataDeleteFinishedE != null)
        {
            onPlayerDataDeleteFinishedE("SUCCESS");
        }
    }

    void OnPlayerEquipDataDeleteFailed(PlayerIOError error)
    {
        if (onPlayerDataDeleteFinishedE != null)
        {
            onPlayerDataDeleteFinishedE(error.Message);
        }
    }

    /// <summary>
    /// Success delivers the parsed records as an array, while failure passes only the error message
    /// to onPlayerDataRetrievalFailedE.
    /// </summary>
    public void RetrievePlayerEquipsData(string[] playerIDs)
    {
        RetrieveDatabaseByKeys(playerIDs, "PlayerEquip", OnPlayerEquipRetrievalSuccess, OnPlayerEquipRetrievalFailed);
    }

    void OnPlayerEquipRetrievalSuccess(DatabaseObject[] DBObjects)
    {
        if (onPlayerDataRetrievalSuccessE != null)
        {
            onPlayerDataRetrievalSuccessE(ParseEquipData(DBObjects).ToArray());
        }
    }

    void OnPlayerEquipRetrievalFailed(PlayerIOError error)
    {
        if (onPlayerDataRetrievalFailedE != null)
        {
            onPlayerDataRetrievalFailedE(error.Message);
        }
    }

    /// <summary>
    /// Null entries in the loaded array are skipped, so the result can be shorter than the list of
    /// requested IDs. The player ID comes from each object's key, not from a stored field.
    /// </summary>
    private List<UserEquipData> ParseEquipData(DatabaseObject[] DBObjects)
    {
        List<UserEquipData> equipData = new List<UserEquipData>();
        for (int i = 0; i < DBObjects.Length; i++)
        {
            if (DBObjects[i] != null)
            {
                UserEquipData data = new UserEquipData(DBObjects[i].GetString(UserEquipData.PLAYER_NAME), DBObjects[i].Key, DBObjects[i].GetFloat(UserEquipData.PLAYER_LEVEL), DBObjects[i].GetInt(UserEquipData.ARMOR_ID), DBObjects[i].GetFloat(UserEquipData.ARMOR_LEVEL));
                equipData.Add(data);
            }
        }

        return equipData;
    }
    #region Retrieve Methods
    // Get Server Time
    public void RequestServerTime()
    {
        // Sends a "Time" message through the room, and nothing is returned here. The reply arrives
        // through HandleMessage and is handled by ProcessMessageQueue, which raises
        // onTimeRequestSuccessE. No timeout applies to this request.
        if (roomConnection != null)
        {
            roomConnection.Send("Time");
        }
        else
        {
            // Without a joined room, the failure event is raised at once with a fixed message.
            OnTimeRequestFailed("Belum ada Room");
        }
    }

    void OnTimeRequestSuccess(DateTime time)
    {
		    TADebug.Log(DebugFeature.ONLINE_IO, string.Format("Server Time : {0}", time));
        if (onTimeRequestSuccessE != null)
        {
            onTimeRequestSuccessE(time);
        }
    }

    void OnTimeRequestFailed(string message)
    {
        if (onTimeRequestFailedE != null)
        {
            onTimeRequestFailedE(message);
        }
    }
#endregion

    /// <summary>
    /// Converts one mission to a nested database object. The three enum fields are stored as ints,
    /// which ParseMissionScenario casts back to MissionTypes and GameRewardTypes.
    /// </summary>
    private DatabaseObject CreateMissionScenarioDBObject(MissionScenario missionScenario)
    {
        DatabaseObject missionElementObject = new DatabaseObject();
        missionElementObject.Set(MissionScenario.ID, missionScenario.id);
        missionElementObject.Set(MissionScenario.MISSION_TYPE, (int)missionScenario.missionType);
        missionElementObject.Set(MissionScenario.IS_SINGLE_RUN, missionScenario.isSingleRun);
        missionElementObject.Set(MissionScenario.TARGET_VALUE, missionScenario.targetValue);
        missionElementObject.Set(MissionScenario.MAIN_REWARD_TYPE, (int)missionScenario.mainRewardType);
        missionElementObject.Set(MissionScenario.MAIN_REWARD_VALUE, missionScenario.mainRewardValue);
        missionElementObject.Set(MissionScenario.EXTRA_REWARD_TYPE, (int)missionScenario.extraRewardType);
        missionElementObject.Set(MissionScenario.EXTRA_REWARD_VALUE, missionScenario.extraRewardValue);
        return missionElementObject;
    }

    /// <summary>
    /// Shared by daily missions, event missions and live ops. It loads at most 50 objects from the
    /// named table whose index value lies between the two dates, and passes the caller's callbacks
    /// straight to BigDB. The log text says missions even for live ops.
    /// </summary>
    private void RetrieveDatabaseByTimeRange(DateTime startDate, DateTime endDate, string tableKey, string indexName, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> failedCallback)
    {
		    TADebug.Log(DebugFeature.ONLINE_IO, "Retrieving scheduled mission data for date " + startDate.ToString() + " until " + endDate.ToString());
        if (client != null)
        {
            client.BigDB.LoadRange(tableKey, indexName, null, startDate, endDate, 50, successCallback, failedCallback);
        }
        else
        {
            failedCallback(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to be established"));
        }
    }

    /// <summary>
    /// Loads objects by key and hands the array to successCallback. The player equipment lookup
    /// uses it.
    /// </summary>
    private void RetrieveDatabaseByKeys(string[] dbKeys, string tableKey, Callback<DatabaseObject[]> successCallback, Callback<PlayerIOError> failedCallback)
    {
        if (client != null)
        {
		        TADebug.Log(DebugFeature.ONLINE_IO, "Retrieving database by keys from table " + tableKey);
            client.BigDB.LoadKeys(tableKey, dbKeys, successCallback, failedCallback);
        }
        else
        {
            failedCallback(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to be established"));
        }
    }

    /// <summary>
    /// Deletes keys tableKey plus 0 to 499, e.g. "LiveOpsSchedule0" to "LiveOpsSchedule499",
    /// matching the table-plus-index keys written on create. The outcome is only logged.
    /// </summary>
    private void DeleteIndexedDatabaseByKey(string tableKey)
    {
        if (client != null)
        {
            List<string> dbKeys = new List<string>();
            for (int i = 0; i < 500; i++)
            {
                dbKeys.Add(tableKey + i.ToString());
            }
            client.BigDB.DeleteKeys(tableKey, dbKeys.ToArray(), OnDatabaseDeleteSuccess, OnDatabaseDeleteFailed);
        }
        else
        {
            OnDatabaseDeleteFailed(new PlayerIOError(ErrorCode.NotYetConnected, "Connection to PlayerIO has yet to be established"));
        }
    }

    /// <summary>
    /// Returns exactly missionAmount scenarios, read from positions 0 to missionAmount minus 1.
    /// </summary>
    private List<MissionScenario> ParseListOfMissionScenario(DatabaseObject DBObject, int missionAmount)
    {
        List<MissionScenario> missionList = new List<MissionScenario>();
        for(int i = 0; i < missionAmount; i++)
        {
            missionList.Add(ParseMissionScenario(DBObject, i));
        }
        return missionList;
    }

    /// <summary>
    /// Each field is read with a dotted path made of the element prefix, the position, "." and the
    /// field name. The path points inside the nested object that CreateMissionScenarioDBObject
    /// wrote under that position.
    /// </summary>
    private MissionScenario ParseMissionScenario(DatabaseObject DBObject, int index)
    {
        return new MissionScenario(
            DBObject.GetInt(DailyMissionScenario.MISSION_ELEMENT + index.ToString() + "." + MissionScenario.ID), 
            (MissionTypes)DBObject.GetInt(DailyMissionScenario.MISSION_ELEMENT + index.ToString() + "." + MissionScenario.MISSION_TYPE), 
            DBObject.GetBool(DailyMissionScenario.MISSION_ELEMENT + index.ToString() + "." + MissionScenario.IS_SINGLE_RUN), 
            DBObject.GetDouble(DailyMissionScenario.MISSION_ELEMENT + index.ToString() + "." + MissionScenario.TARGET_VALUE), 
            (GameRewardTypes)DBObject.GetInt(DailyMissionScenario.MISSION_ELEMENT + index.ToString() + "." + MissionScenario.MAIN_REWARD_TYPE), 
            DBObject.GetInt(DailyMissionScenario.MISSION_ELEMENT + index.ToString() + "." + MissionScenario.MAIN_REWARD_VALUE), 
            (GameRewardTypes)DBObject.GetInt(DailyMissionScenario.MISSION_ELEMENT + index.ToString() + "." + MissionScenario.EXTRA_REWARD_TYPE), 
            DBObject.GetInt(DailyMissionScenario.MISSION_ELEMENT + index.ToString() + "." + MissionScenario.EXTRA_REWARD_VALUE));
    }

    /// <summary>
    /// Create and delete outcomes for schedule, news, mail, report and bulk delete calls only reach
    /// the log. No public event reports them.
    /// </summary>
    void OnDatabaseCreateSuccess(DatabaseObject DBobject)
    {
		TADebug.LogWarning(DebugFeature.ONLINE_IO, "Database creation success : " + DBobject.Key);
    }

    void OnDatabaseCreateFailed(PlayerIOError error)
    {
		TADebug.LogWarning(DebugFeature.ONLINE_IO, "Database creation failed : " + error.Message);
    }

    void OnDatabaseDeleteSuccess()
    {
		TADebug.LogWarning(DebugFeature.ONLINE_IO, "Deleting database success");
    }

    void OnDatabaseDeleteFailed(PlayerIOError error)
    {
		TADebug.LogWarning(DebugFeature.ONLINE_IO, "Deleting database failed : " + error.Message);
    }

    #region IIOService implementation

    /// <summary>
    /// Order matters: the message list must exist before the room can deliver messages. The connect
    /// call starts the countdown that the coroutine then checks each frame.
    /// </summary>
    public void Init()
    {
        messages = new List<PlayerIOClient.Message>();
        ConnectIOService();
        StartCoroutine(UpdateCoroutine());
    }

    public void Deinit ()
  {
    // Init connects again and restarts the update loop.
    StopAllCoroutines();
    // Unsubscribing before Disconnect keeps further messages from this connection out of the
    // queue. The client reference is kept.
    if (roomConnection != null)
    {
        roomConnection.OnMessage -= HandleMessage;
        roomConnection.Disconnect();
        roomConnection = null;
    }
  }

  #endregion

  #region Update Methods 

  /// <summary>
  /// Loops until Deinit's StopAllCoroutines ends it, doing one pass at the end of each frame: the
  /// timeout check first, then the message drain.
  /// </summary>
  IEnumerator UpdateCoroutine()
  {
    while(true)
    {
        UpdateConnectionStatus();
        ProcessMessageQueue();
        yield return new WaitForEndOfFrame();
    }
  }

    /// <summary>
    /// Only the first "Time" message in a frame is handled, with its first string parsed as the
    /// server time. Clear then drops every queued message, including other types and later "Time"
    /// replies. DateTime.Parse throws if that string cannot be read.
    /// </summary>
    void ProcessMessageQueue()
    {
        for (int i = 0; i < messages.Count; i++)
        {
            if (messages[i].Type == "Time")
            {
                OnTimeRequestSuccess(DateTime.Parse(messages[i].GetString(0)));
                break;
            }
        }
        messages.Clear();
    }
    #endregion

    #region Debugging Methods

    /// <summary>
    /// Keyboard hook: A deletes event schedules 0 to 499, and S creates every event mission
    /// returned by GameDatabaseLoader, one CreateObject call each.
    /// </summary>
    void DebugEventMission()
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            DeleteEventMissions();
        }

        if (Input.GetKeyDown(KeyCode.S))
        {
            List<EventMissionScenario> loadedMissions = GameDatabaseLoader.LoadEventMissionScenario();
            for (int i = 0; i < loadedMissions.Count; i++)
            {
                CreateEventMission(loadedMissions[i]);
            }
        }
    }

    #endregion
}
