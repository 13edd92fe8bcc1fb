using System;
using strange.extensions.signal.impl;

namespace Fentaza.Framework
{
	/// <summary>
	/// Deletes a cloud save file by name; the callback tells whether it worked.
	/// </summary>
	public class DeleteSaveSignal : Signal<string, Action<bool>> {}
}
