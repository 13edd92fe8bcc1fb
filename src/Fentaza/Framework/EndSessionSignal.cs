using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Ends the analytics session.
	/// </summary>
	public class EndSessionSignal : Signal {}
}
