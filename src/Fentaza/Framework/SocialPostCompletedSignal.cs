using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Sent when a text post finished (true when posted).
	/// </summary>
	public class SocialPostCompletedSignal : Signal<bool> {}
}
