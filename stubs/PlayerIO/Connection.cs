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

		bool connected = true;

		/// <summary>A disconnected room answers nothing.</summary>
		public void Send(string type)
		{
			if (connected)
				OnMessage(this, PlayerIOServer.HandleMessage());
		}

		public void Disconnect()
		{
			connected = false;
		}
	}
}
