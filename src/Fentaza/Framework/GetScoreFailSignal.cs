using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Sent when a score request failed.
	/// </summary>
	public class GetScoreFailSignal : Signal {}
}
