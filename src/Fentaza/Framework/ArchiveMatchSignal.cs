using System;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Asks to archive a finished match; the callback tells whether it worked.
	/// </summary>
	public class ArchiveMatchSignal : Signal<TTMatchModel, Action<bool>> {}
}
