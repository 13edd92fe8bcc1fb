using System;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Submits the player's score in a match; the callback gets the updated match.
	/// </summary>
	public class SubmitMatchSignal : Signal<TTMatchModel, int, Action<TTMatchModel>> {}
}
