// Stand-in for Player.IO's Client: a connected client with its Multiplayer and BigDB services.
namespace PlayerIOClient
{
	/// <summary>
	/// A client connected to the in-memory server.
	/// </summary>
	public class Client
	{
		public Multiplayer Multiplayer { get; private set; }
		public BigDB BigDB { get; private set; }

		internal Client()
		{
			Multiplayer = new Multiplayer();
			BigDB = new BigDB();
		}
	}
}
