using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Asks the crash reporter to crash the app on purpose (test of crash reporting).
	/// </summary>
	public class ForceAppCrashSignal : Signal {}
}
