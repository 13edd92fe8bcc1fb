using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Opens the more-games page.
	/// </summary>
	public class ShowMoreGamesSignal : Signal {}
}
