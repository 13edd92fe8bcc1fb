using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Opens the friend invite dialog.
	/// </summary>
	public class SendInviteSignal : Signal {}
}
