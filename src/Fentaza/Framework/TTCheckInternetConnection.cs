using System.Linq;
using System.Net.NetworkInformation;

namespace Fentaza.Framework
{
	/// <summary>
	/// Whether the device has a network interface up. Loopback counts: the services this build
	/// talks to run on 127.0.0.1.
	/// </summary>
	public static class TTCheckInternetConnection
	{
		public static bool IsConnectionAvailable ()
		{
			// Linux reports the loopback interface's state as Unknown, so it is counted by its type.
			return NetworkInterface.GetAllNetworkInterfaces ().Any (n => n.OperationalStatus == OperationalStatus.Up || n.NetworkInterfaceType == NetworkInterfaceType.Loopback);
		}
	}
}
