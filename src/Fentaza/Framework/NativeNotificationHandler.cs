using System.Collections.Generic;

namespace Fentaza.Framework
{
	/// <summary>
	/// Raised when a local notification is tapped, with the data it was created with.
	/// </summary>
	public delegate void NativeNotificationHandler(Dictionary<string, string> data);
}
