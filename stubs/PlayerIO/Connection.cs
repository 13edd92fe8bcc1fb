// Stand-in for Player.IO's room Connection: Send hands the message to the in-memory room, whose answers arrive through OnMessage.
namespace PlayerIOClient
{
	/// <summary>
	/// A connection to the in-memory server's TimeGetter room. The room answers synchronously.
	/// </summary>
	public class Connection
	{
		public event MessageReceivedEventHandler OnMessage;

		internal Connection()
		{
		}

		public void Send(string type)
		{
			OnMessage(this, PlayerIOServer.HandleMessage());
		}
	}
}
