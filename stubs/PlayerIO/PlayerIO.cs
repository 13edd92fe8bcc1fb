// Stand-in for Player.IO's entry point: Connect answers (at the next PlayerIOServer.Pump) with a client of the in-memory server.
namespace PlayerIOClient
{
	/// <summary>
	/// Connects to the in-memory Player.IO server; fails when PlayerIOServer.Online is false.
	/// </summary>
	public static class PlayerIO
	{
		/// <summary>The answer comes at the next PlayerIOServer.Pump, not during the call.</summary>
		public static void Connect(string gameId, string connectionId, string userId, string auth, string partnerId, string[] playerInsightSegments, Callback<Client> successCallback, Callback<PlayerIOError> errorCallback)
		{
			bool online = PlayerIOServer.Online;
			PlayerIOServer.Later(() =>
			{
				if (online)
					successCallback(new Client());
				else
					errorCallback(new PlayerIOError(ErrorCode.GeneralError, "Player.IO server unreachable"));
			});
		}
	}
}
