// Stand-in for StrangeIoC's injection binder interface: binds types to classes, singletons or values and hands out instances.
using System;

namespace strange.extensions.injector.api
{
	/// <summary>
	/// Holds the bindings and creates or returns the bound instances.
	/// </summary>
	public interface IInjectionBinder
	{
		IInjectionBinding Bind<T>();
		/// <summary>The unnamed binding of T, or null.</summary>
		IInjectionBinding GetBinding<T>();
		void Unbind<T>();
		T GetInstance<T>();
		T GetInstance<T>(object name);
		object GetInstance(Type type, object name = null);
		IInjector injector { get; }
	}
}
