using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Sent when a screenshot post finished (true when posted).
	/// </summary>
	public class SocialPostScreenshotCompletedSignal : Signal<bool> {}
}
