// Stand-in for StrangeIoC's command binder interface: binds a signal to the commands it runs.
namespace strange.extensions.command.api
{
	/// <summary>
	/// Binds a signal type to commands: Bind&lt;S&gt;().To&lt;C1&gt;().To&lt;C2&gt;().InSequence().
	/// </summary>
	public interface ICommandBinder
	{
		ICommandBinding Bind<T>();
	}
}
