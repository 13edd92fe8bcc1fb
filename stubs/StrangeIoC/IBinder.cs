// Stand-in for StrangeIoC's binder interface: only anchors the namespace the SDK imports.
namespace strange.framework.api
{
	/// <summary>
	/// A StrangeIoC binder (marker).
	/// </summary>
	public interface IBinder
	{
	}
}
