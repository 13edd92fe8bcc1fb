using UnityEngine;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Posts a texture with a message through the share dialog.
	/// </summary>
	public class SocialPostImageTextureWithDialogSignal : Signal<Texture2D, string> {}
}
