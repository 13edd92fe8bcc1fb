using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Shows an SDK view.
	/// </summary>
	public class ShowViewSignal : Signal<TTViewType> {}
}
