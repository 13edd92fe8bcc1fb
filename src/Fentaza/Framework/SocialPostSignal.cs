using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Posts a text message.
	/// </summary>
	public class SocialPostSignal : Signal<string> {}
}
