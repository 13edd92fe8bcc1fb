// Stand-in for Player.IO's room Connection: Send hands the message to the in-memory room, whose answers arrive through OnMessage.
using System;

namespace PlayerIOClient
{
	/// <summary>
	/// A connection to a room of the in-memory server. The room answers synchronously.
	/// </summary>
	public class Connection
	{
		public event MessageReceivedEventHandler OnMessage;

		private readonly string roomType;

		internal Connection(string roomType)
		{
			this.roomType = roomType;
		}

		public void Send(string type, params object[] parameters)
		{
			Message answer = PlayerIOServer.HandleMessage(roomType, new Message(type, parameters));
			if (answer != null && OnMessage != null)
				OnMessage(this, answer);
		}
	}
}
