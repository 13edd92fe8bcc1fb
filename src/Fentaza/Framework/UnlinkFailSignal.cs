using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Sent when unlinking Facebook failed.
	/// </summary>
	public class UnlinkFailSignal : Signal {}
}
