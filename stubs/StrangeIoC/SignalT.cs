// Stand-in for StrangeIoC's Signal<T>: listeners called with the dispatched values, once-listeners dropped after one call.
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.impl
{
	/// <summary>
	/// A signal with one value. AddListener keeps a listener, AddOnce drops it after the next Dispatch.
	/// </summary>
	public class Signal<T> : BaseSignal
	{
		private Action<T> listener;
		private Action<T> once;

		public void AddListener(Action<T> callback) { listener = AddUnique(listener, callback); }
		public void AddOnce(Action<T> callback) { once = AddUnique(once, callback); }
		public void RemoveListener(Action<T> callback) { listener -= callback; once -= callback; }

		/// <summary>Calls the listeners, then the once-listeners (cleared first), then the untyped listeners.</summary>
		public void Dispatch(T type1)
		{
			Action<T> onceNow = once;
			once = null;
			if (listener != null)
				listener(type1);
			if (onceNow != null)
				onceNow(type1);
			DispatchValues(new object[] { type1 });
		}

		public override List<Type> GetTypes() { return new List<Type> { typeof(T) }; }
	}
}
