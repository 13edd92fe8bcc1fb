// Stand-in for StrangeIoC's injection binding: records what a key type (and name) resolves to.
using System;
using strange.extensions.injector.api;

namespace strange.extensions.injector.impl
{
	/// <summary>
	/// Key type and name, the concrete type or value it resolves to, and whether the first instance is kept.
	/// </summary>
	public class InjectionBinding : IInjectionBinding
	{
		public Type key { get; private set; }
		public object name { get; private set; }
		/// <summary>The class to construct (the key itself until To&lt;T&gt; is called).</summary>
		public Type type { get; private set; }
		/// <summary>The bound value, or the singleton once made.</summary>
		public object value { get; internal set; }
		public bool isSingleton { get; private set; }
		/// <summary>True once value has been injected.</summary>
		internal bool injected;

		public InjectionBinding(Type key)
		{
			this.key = key;
			type = key;
		}

		public IInjectionBinding To<T>() { type = typeof(T); return this; }
		public IInjectionBinding ToValue(object value) { this.value = value; injected = false; return this; }
		public IInjectionBinding ToSingleton() { isSingleton = true; return this; }
		public IInjectionBinding ToName(object name) { this.name = name; return this; }
	}
}
