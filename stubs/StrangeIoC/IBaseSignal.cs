// Stand-in for StrangeIoC's base signal interface: the untyped side of a signal the command binder listens to.
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.api
{
	/// <summary>
	/// Untyped access to a signal: listeners get the signal and the dispatched values as object[].
	/// </summary>
	public interface IBaseSignal
	{
		void AddListener(Action<IBaseSignal, object[]> callback);
		void RemoveListener(Action<IBaseSignal, object[]> callback);
		/// <summary>The declared payload types, in Dispatch order.</summary>
		List<Type> GetTypes();
	}
}
