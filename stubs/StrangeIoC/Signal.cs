// Stand-in for StrangeIoC's Signal: listeners called with the dispatched values, once-listeners dropped after one call.
using System;

namespace strange.extensions.signal.impl
{
	/// <summary>
	/// A signal with no values. AddListener keeps a listener, AddOnce drops it after the next Dispatch.
	/// </summary>
	public class Signal : BaseSignal
	{
		private Action listener;
		private Action once;

		public void AddListener(Action callback) { listener = AddUnique(listener, callback); }
		public void AddOnce(Action callback) { once = AddUnique(once, callback); }
		public void RemoveListener(Action callback) { listener -= callback; once -= callback; }

		/// <summary>Calls the listeners, then the once-listeners (cleared first), then the untyped listeners.</summary>
		public void Dispatch()
		{
			Action onceNow = once;
			once = null;
			if (listener != null)
				listener();
			if (onceNow != null)
				onceNow();
			DispatchValues(new object[0]);
		}
	}
}
