using UnityEngine;

namespace Fentaza.Framework
{
	/// <summary>
	/// Device facts sent with REST requests.
	/// </summary>
	public static class DeviceInfo
	{
		public static string GetUniqueID ()
		{
			return SystemInfo.deviceUniqueIdentifier;
		}
	}
}
