// Stand-in for StrangeIoC's injection binder interface: binds types to classes, singletons or values and hands out instances.
namespace strange.extensions.injector.api
{
	/// <summary>
	/// Holds the bindings and creates or returns the bound instances.
	/// </summary>
	public interface IInjectionBinder
	{
		IInjectionBinding Bind<T>();
		T GetInstance<T>();
		T GetInstance<T>(object name);
		IInjector injector { get; }
	}
}
