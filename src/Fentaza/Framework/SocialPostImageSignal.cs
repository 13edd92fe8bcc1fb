using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Posts a message with an image address.
	/// </summary>
	public class SocialPostImageSignal : Signal<TTShareImageURLModel> {}
}
