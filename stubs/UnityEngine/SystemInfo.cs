// Stand-in for UnityEngine.SystemInfo: fixed device facts for this host
namespace UnityEngine
{
	/// <summary>Device description; the identifier is stable for the process.</summary>
	public static class SystemInfo
	{
		static readonly string id = System.Guid.NewGuid().ToString("N");

		public static string deviceModel { get { return "StandIn"; } }
		public static string deviceName { get { return "host"; } }
		public static string deviceUniqueIdentifier { get { return id; } }
	}
}
