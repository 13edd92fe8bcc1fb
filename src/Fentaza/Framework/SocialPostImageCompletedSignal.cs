using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Sent when an image post finished (true when posted).
	/// </summary>
	public class SocialPostImageCompletedSignal : Signal<bool> {}
}
