// Stand-in for StrangeIoC's injection binding interface: what a type (and name) is bound to.
namespace strange.extensions.injector.api
{
	/// <summary>
	/// One binding of a key type, built fluently: Bind&lt;I&gt;().To&lt;C&gt;().ToSingleton().ToName(x).
	/// </summary>
	public interface IInjectionBinding
	{
		IInjectionBinding To<T>();
		IInjectionBinding ToValue(object value);
		IInjectionBinding ToSingleton();
		IInjectionBinding ToName(object name);
	}
}
