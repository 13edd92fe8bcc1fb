// Stand-in for Player.IO's Multiplayer: joins rooms of the in-memory server (answer at the next PlayerIOServer.Pump).
using System.Collections.Generic;

namespace PlayerIOClient
{
	/// <summary>
	/// Room access of a connected client.
	/// </summary>
	public class Multiplayer
	{
		/// <summary>Joins the "TimeGetter" room (the game's one room type); the answer comes at the next PlayerIOServer.Pump.</summary>
		public void CreateJoinRoom(string roomId, string roomType, bool visible, Dictionary<string, string> roomData, Dictionary<string, string> joinData, Callback<Connection> successCallback, Callback<PlayerIOError> errorCallback)
		{
			PlayerIOServer.Later(() => successCallback(new Connection()));
		}
	}
}
