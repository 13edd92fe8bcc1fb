// Stand-in for StrangeIoC's context interface: only anchors the namespace the SDK imports.
namespace strange.extensions.context.api
{
	/// <summary>
	/// A StrangeIoC context (the SDK's context class builds its binders itself).
	/// </summary>
	public interface IContext
	{
	}
}
