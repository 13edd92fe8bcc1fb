// Stand-in for StrangeIoC's command binding: the command types of one signal, sequence and once flags.
using System;
using System.Collections.Generic;
using strange.extensions.command.api;

namespace strange.extensions.command.impl
{
	/// <summary>
	/// Command types bound to one signal, run in the order they were added.
	/// </summary>
	public class CommandBinding : ICommandBinding
	{
		public readonly List<Type> commands = new List<Type>();
		public bool isSequence { get; private set; }
		public bool isOneOff { get; private set; }

		public ICommandBinding To<T>() { commands.Add(typeof(T)); return this; }
		public ICommandBinding InSequence() { isSequence = true; return this; }
		public ICommandBinding Once() { isOneOff = true; return this; }
	}
}
