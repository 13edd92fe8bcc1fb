using System;
using System.Collections.Generic;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Shows toast messages; the action runs when the toast is clicked.
	/// </summary>
	public class ShowToastSignal : Signal<List<string>, Action> {}
}
