using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Unlinks the Facebook account.
	/// </summary>
	public class UnlinkFacebookSignal : Signal {}
}
