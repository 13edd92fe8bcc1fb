using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Sent when the end-of-match modal has been closed.
	/// </summary>
	public class EndMatchmakingClosedSignal : Signal {}
}
