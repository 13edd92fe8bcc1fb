// Stand-in for StrangeIoC's injection binder and injector: resolves bindings by type and name, fills [Inject] members, calls [PostConstruct].
using System;
using System.Collections.Generic;
using System.Reflection;
using strange.extensions.injector.api;

namespace strange.extensions.injector.impl
{
	/// <summary>
	/// Binds types (optionally named) to themselves, other classes, singletons or values. It binds
	/// IInjectionBinder to itself, so commands' injectionBinder is filled.
	/// </summary>
	public class InjectionBinder : IInjectionBinder, IInjector
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		private readonly List<InjectionBinding> bindings = new List<InjectionBinding>();

		public InjectionBinder()
		{
			Bind<IInjectionBinder>().ToValue(this);
		}

		public IInjector injector { get { return this; } }

		public IInjectionBinding Bind<T>()
		{
			InjectionBinding binding = new InjectionBinding(typeof(T));
			bindings.Add(binding);
			return binding;
		}

		public T GetInstance<T>() { return (T)GetInstance(typeof(T), null); }
		public T GetInstance<T>(object name) { return (T)GetInstance(typeof(T), name); }
		public object Inject(object target) { return Inject(target, null, null); }

		/// <summary>
		/// The bound value (injected on first hand-out), the singleton, or a new injected instance.
		/// </summary>
		public object GetInstance(Type type, object name)
		{
			InjectionBinding binding = Find(type, name);
			if (binding.value == null)
			{
				object instance = Activator.CreateInstance(binding.type, true);
				if (!binding.isSingleton)
					return Inject(instance);
				binding.value = instance;
			}
			if (!binding.injected)
			{
				// Marked first so singletons that depend on each other do not loop.
				binding.injected = true;
				Inject(binding.value);
			}
			return binding.value;
		}

		/// <summary>
		/// Fills the target's [Inject] members. Unnamed members whose type is one of the given types
		/// take the matching value (in order, for repeated types); the rest come from the bindings.
		/// Then the [PostConstruct] methods run.
		/// </summary>
		internal object Inject(object target, Type[] types, object[] values)
		{
			bool[] used = types != null ? new bool[types.Length] : null;
			List<MethodInfo> postConstructs = new List<MethodInfo>();
			for (Type t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (MemberInfo member in t.GetMembers(Members))
				{
					if (member is MethodInfo && member.IsDefined(typeof(PostConstruct), true))
						postConstructs.Add((MethodInfo)member);
					InjectAttribute attribute = member.GetCustomAttribute<InjectAttribute>(true);
					if (attribute == null)
						continue;
					PropertyInfo property = member as PropertyInfo;
					FieldInfo field = member as FieldInfo;
					Type memberType = property != null ? property.PropertyType : field.FieldType;
					object value = null;
					bool found = false;
					for (int i = 0; attribute.Name == null && types != null && i < types.Length && !found; i++)
					{
						if (!used[i] && types[i] == memberType)
						{
							used[i] = found = true;
							value = values[i];
						}
					}
					if (!found)
						value = GetInstance(memberType, attribute.Name);
					if (property != null)
						property.SetValue(target, value);
					else
						field.SetValue(target, value);
				}
			}
			foreach (MethodInfo method in postConstructs)
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
			return target;
		}

		/// <summary>The last binding made for the type and name.</summary>
		private InjectionBinding Find(Type type, object name)
		{
			for (int i = bindings.Count - 1; i >= 0; i--)
			{
				if (bindings[i].key == type && Equals(bindings[i].name, name))
					return bindings[i];
			}
			return null;
		}
	}
}
