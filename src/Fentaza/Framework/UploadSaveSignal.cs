using System;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Uploads a cloud save file (name, bytes); the callback tells whether it worked.
	/// </summary>
	public class UploadSaveSignal : Signal<string, byte[], Action<bool>> {}
}
