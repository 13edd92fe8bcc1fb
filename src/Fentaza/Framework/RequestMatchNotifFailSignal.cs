using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Sent when the match list request failed.
	/// </summary>
	public class RequestMatchNotifFailSignal : Signal {}
}
