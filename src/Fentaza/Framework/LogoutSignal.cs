using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Logs the player out.
	/// </summary>
	public class LogoutSignal : Signal {}
}
