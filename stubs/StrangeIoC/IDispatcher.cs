// Stand-in for StrangeIoC's dispatcher interface: only anchors the namespace the SDK imports.
namespace strange.extensions.dispatcher.api
{
	/// <summary>
	/// A StrangeIoC event dispatcher (unused here: the SDK talks through signals).
	/// </summary>
	public interface IDispatcher
	{
	}
}
