// Stand-in for StrangeIoC's [PostConstruct] attribute: a method the injector calls once injection is done.
using System;

/// <summary>
/// Marks a method called with no arguments after all [Inject] members of the object were filled.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class PostConstruct : Attribute
{
}
