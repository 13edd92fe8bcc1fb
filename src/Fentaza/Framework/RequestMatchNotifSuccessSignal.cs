using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Carries the player's matches.
	/// </summary>
	public class RequestMatchNotifSuccessSignal : Signal<List<TTMatchModel>> {}
}
