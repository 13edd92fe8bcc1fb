// Stand-in for Player.IO's Multiplayer: joins rooms of the in-memory server (answer at the next PlayerIOServer.Pump).
using System;
using System.Collections.Generic;

namespace PlayerIOClient
{
	/// <summary>
	/// Room access of a connected client.
	/// </summary>
	public class Multiplayer
	{
		/// <summary>Joins (creating if needed) a "TimeGetter" room; the answer comes at the next PlayerIOServer.Pump.</summary>
		public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback)
		{
			PlayerIOServer.Later(() =>
			{
				if (roomType != "TimeGetter" && errorCallback != null)
					errorCallback(new PlayerIOError(ErrorCode.UnknownRoomType, "Unknown room type " + roomType));
				else if (roomType == "TimeGetter" && successCallback != null)
					successCallback(new Connection(roomType));
			});
		}
	}
}
