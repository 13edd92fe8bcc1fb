// Stand-in for Player.IO's MessageReceivedEventHandler: the Connection.OnMessage handler type.
namespace PlayerIOClient
{
	/// <summary>Handles a message the room sent to this connection.</summary>
	public delegate void MessageReceivedEventHandler(object sender, Message e);
}
