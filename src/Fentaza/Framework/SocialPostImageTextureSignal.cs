using UnityEngine;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Posts a texture with a message.
	/// </summary>
	public class SocialPostImageTextureSignal : Signal<Texture2D, string> {}
}
