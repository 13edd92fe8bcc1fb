using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Sent when the player has logged in.
	/// </summary>
	public class LoginSuccessSignal : Signal {}
}
