using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Shows a login modal.
	/// </summary>
	public class ShowLoginModalSignal : Signal<TTLoginModal> {}
}
