// Stand-in for StrangeIoC's Signal<T, U>: listeners called with the dispatched values, once-listeners dropped after one call.
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.impl
{
	/// <summary>
	/// A signal with two values. AddListener keeps a listener, AddOnce drops it after the next Dispatch.
	/// </summary>
	public class Signal<T, U> : BaseSignal
	{
		private Action<T, U> listener;
		private Action<T, U> once;

		public void AddListener(Action<T, U> callback) { listener = AddUnique(listener, callback); }
		public void AddOnce(Action<T, U> callback) { once = AddUnique(once, callback); }
		public void RemoveListener(Action<T, U> callback) { listener -= callback; once -= callback; }
		public void RemoveAllListeners() { listener = null; once = null; }

		/// <summary>Calls the listeners, then the once-listeners (cleared first), then the untyped listeners.</summary>
		public void Dispatch(T type1, U type2)
		{
			Action<T, U> onceNow = once;
			once = null;
			if (listener != null)
				listener(type1, type2);
			if (onceNow != null)
				onceNow(type1, type2);
			DispatchValues(new object[] { type1, type2 });
		}

		public override List<Type> GetTypes() { return new List<Type> { typeof(T), typeof(U) }; }
	}
}
