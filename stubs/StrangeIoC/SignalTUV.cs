// Stand-in for StrangeIoC's Signal<T, U, V>: listeners called with the dispatched values.
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.impl
{
	/// <summary>
	/// A signal with three values; AddListener keeps a listener.
	/// </summary>
	public class Signal<T, U, V> : BaseSignal
	{
		private Action<T, U, V> listener;

		public void AddListener(Action<T, U, V> callback) { listener = AddUnique(listener, callback); }

		/// <summary>Calls the listeners, then the untyped listeners.</summary>
		public void Dispatch(T type1, U type2, V type3)
		{
			if (listener != null)
				listener(type1, type2, type3);
			DispatchValues(new object[] { type1, type2, type3 });
		}

		public override List<Type> GetTypes() { return new List<Type> { typeof(T), typeof(U), typeof(V) }; }
	}
}
