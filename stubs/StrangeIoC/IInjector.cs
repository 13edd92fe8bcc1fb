// Stand-in for StrangeIoC's injector interface: fills an object's [Inject] members, then calls its [PostConstruct] methods.
namespace strange.extensions.injector.api
{
	/// <summary>
	/// Fills [Inject] / [Inject(name)] properties and fields (public or not) of a target from the bindings.
	/// </summary>
	public interface IInjector
	{
		/// <summary>Injects the target, calls its [PostConstruct] methods and returns it.</summary>
		object Inject(object target);
	}
}
