using System;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Asks to cancel a match; the callback tells whether it worked.
	/// </summary>
	public class CancelMatchSignal : Signal<TTMatchModel, Action<bool>> {}
}
