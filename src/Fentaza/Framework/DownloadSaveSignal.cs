using System;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Downloads a cloud save file by name; the callback gets its contents.
	/// </summary>
	public class DownloadSaveSignal : Signal<string, Action<string>> {}
}
