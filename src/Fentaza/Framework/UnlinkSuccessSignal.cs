using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Sent when Facebook was unlinked.
	/// </summary>
	public class UnlinkSuccessSignal : Signal {}
}
