// Stand-in for StrangeIoC's [Inject] attribute: marks a property or field the injection binder fills.
using System;

/// <summary>
/// Marks a member to be filled by the injector; with a name, the member takes the binding made with ToName(name).
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class InjectAttribute : Attribute
{
	/// <summary>The binding name, or null for the unnamed binding.</summary>
	public object Name { get; set; }

	public InjectAttribute()
	{
	}

	public InjectAttribute(object name)
	{
		Name = name;
	}
}
