// Stand-in for StrangeIoC's Signal<T, U>: listeners called with the dispatched values.
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.impl
{
	/// <summary>
	/// A signal with two values; AddListener keeps a listener.
	/// </summary>
	public class Signal<T, U> : BaseSignal
	{
		private Action<T, U> listener;

		public void AddListener(Action<T, U> callback) { listener = AddUnique(listener, callback); }

		/// <summary>Calls the listeners, then the untyped listeners.</summary>
		public void Dispatch(T type1, U type2)
		{
			if (listener != null)
				listener(type1, type2);
			DispatchValues(new object[] { type1, type2 });
		}

		public override List<Type> GetTypes() { return new List<Type> { typeof(T), typeof(U) }; }
	}
}
