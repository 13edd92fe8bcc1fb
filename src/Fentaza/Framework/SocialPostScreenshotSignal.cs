using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Posts a screenshot with a message.
	/// </summary>
	public class SocialPostScreenshotSignal : Signal<string> {}
}
