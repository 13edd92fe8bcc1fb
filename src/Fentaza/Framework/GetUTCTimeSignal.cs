using System;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Asks for the server's UTC time; the callback gets it, or null.
	/// </summary>
	public class GetUTCTimeSignal : Signal<Action<DateTime?>> {}
}
