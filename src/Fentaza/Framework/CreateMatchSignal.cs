using System;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Creates a match on a leaderboard against a defender; the callback gets the new match.
	/// </summary>
	public class CreateMatchSignal : Signal<string, TTPlayerModel, Action<TTMatchModel>> {}
}
