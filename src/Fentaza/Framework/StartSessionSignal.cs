using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Starts the analytics session.
	/// </summary>
	public class StartSessionSignal : Signal {}
}
