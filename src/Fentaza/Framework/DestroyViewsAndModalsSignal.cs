using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Closes every SDK view and modal (sent after a scene load).
	/// </summary>
	public class DestroyViewsAndModalsSignal : Signal {}
}
