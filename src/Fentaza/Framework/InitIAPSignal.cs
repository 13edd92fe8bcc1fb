using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Starts the in-app purchase service (InitIAPCommand); sent once when the SDK launches.
	/// </summary>
	public class InitIAPSignal : Signal {}
}
