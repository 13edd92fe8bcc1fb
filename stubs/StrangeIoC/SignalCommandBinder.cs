// Stand-in for StrangeIoC's SignalCommandBinder: runs the bound commands when a signal is dispatched, injecting its values.
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.signal.api;

namespace strange.extensions.command.impl
{
	/// <summary>
	/// Binds signals (singletons in the injection binder) to commands. On Dispatch each command
	/// is created, gets the dispatched values by type and the rest from the injection binder, and
	/// executes; in a sequence the next one waits for the previous to finish.
	/// </summary>
	public class SignalCommandBinder : ICommandBinder
	{
		private readonly InjectionBinder injectionBinder;
		private readonly Dictionary<IBaseSignal, CommandBinding> bindings = new Dictionary<IBaseSignal, CommandBinding>();

		public SignalCommandBinder(IInjectionBinder injectionBinder)
		{
			this.injectionBinder = (InjectionBinder)injectionBinder;
		}

		/// <summary>Returns a new binding of the signal (each signal is bound once; the context has bound it as a singleton).</summary>
		public ICommandBinding Bind<T>()
		{
			IBaseSignal signal = (IBaseSignal)injectionBinder.GetInstance<T>();
			CommandBinding binding = new CommandBinding();
			bindings[signal] = binding;
			signal.AddListener(OnDispatch);
			return binding;
		}

		private void OnDispatch(IBaseSignal signal, object[] values)
		{
			CommandBinding binding = bindings[signal];
			if (binding.isOneOff)
			{
				bindings.Remove(signal);
				signal.RemoveListener(OnDispatch);
			}
			Type[] types = signal.GetTypes().ToArray();
			if (binding.isSequence)
			{
				Run(binding.commands, 0, types, values);
				return;
			}
			for (int i = 0; i < binding.commands.Count; i++)
				Execute(binding.commands[i], types, values, null);
		}

		/// <summary>Runs command index and, when it finishes without failing, the rest.</summary>
		private void Run(List<Type> commands, int index, Type[] types, object[] values)
		{
			if (index < commands.Count)
				Execute(commands[index], types, values, () => Run(commands, index + 1, types, values));
		}

		private void Execute(Type type, Type[] types, object[] values, Action next)
		{
			Command command = (Command)Activator.CreateInstance(type);
			injectionBinder.Inject(command, types, values);
			command.next = next;
			command.Execute();
			if (!command.retain)
				command.Continue();
		}
	}
}
