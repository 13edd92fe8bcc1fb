using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Posts a screenshot with a message through the share dialog.
	/// </summary>
	public class SocialPostScreenShotWithDialogSignal : Signal<string> {}
}
