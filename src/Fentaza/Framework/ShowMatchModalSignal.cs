using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Shows a match modal for a match.
	/// </summary>
	public class ShowMatchModalSignal : Signal<TTMatchModal, TTMatchModel> {}
}
