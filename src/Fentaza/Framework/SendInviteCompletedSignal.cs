using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Sent when the friend invite dialog has finished.
	/// </summary>
	public class SendInviteCompletedSignal : Signal {}
}
