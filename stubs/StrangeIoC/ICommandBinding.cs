// Stand-in for StrangeIoC's command binding interface: the commands of one signal and how they run.
namespace strange.extensions.command.api
{
	/// <summary>
	/// The commands bound to one signal, in order.
	/// </summary>
	public interface ICommandBinding
	{
		ICommandBinding To<T>();
		/// <summary>Each command starts when the previous one finished (not retained, or released).</summary>
		ICommandBinding InSequence();
		/// <summary>The binding is removed after its first dispatch.</summary>
		ICommandBinding Once();
	}
}
