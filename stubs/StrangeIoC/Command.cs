// Stand-in for StrangeIoC's Command: base of the SDK's commands, with Retain/Release/Fail driving a sequence.
using System;
using strange.extensions.injector.api;

namespace strange.extensions.command.impl
{
	/// <summary>
	/// Base command. Retain keeps a sequence waiting until Release; Fail stops the sequence (a later
	/// Release then continues nothing).
	/// </summary>
	public class Command
	{
		[Inject]
		public IInjectionBinder injectionBinder { get; set; }

		/// <summary>True between Retain and Release.</summary>
		public bool retain;
		/// <summary>Starts the rest of the sequence; set by the binder, used once.</summary>
		internal Action next;

		public virtual void Execute() { }
		public virtual void Retain() { retain = true; }
		public virtual void Release() { retain = false; Continue(); }
		public virtual void Fail() { next = null; }

		/// <summary>Runs the next command of the sequence, once, unless failed.</summary>
		internal void Continue()
		{
			Action run = next;
			next = null;
			if (run != null)
				run();
		}
	}
}
