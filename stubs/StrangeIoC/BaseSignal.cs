// Stand-in for StrangeIoC's BaseSignal: untyped listeners, and the unique-add helper the typed signals use.
using System;
using System.Collections.Generic;
using strange.extensions.signal.api;

namespace strange.extensions.signal.impl
{
	/// <summary>
	/// Base of every signal: untyped listeners, called after the typed ones on each Dispatch. The
	/// untyped methods are reached through IBaseSignal, so they never clash with the typed overloads.
	/// </summary>
	public class BaseSignal : IBaseSignal
	{
		public event Action<IBaseSignal, object[]> BaseListener;

		void IBaseSignal.AddListener(Action<IBaseSignal, object[]> callback) { BaseListener = AddUnique(BaseListener, callback); }
		void IBaseSignal.RemoveListener(Action<IBaseSignal, object[]> callback) { BaseListener -= callback; }
		public virtual List<Type> GetTypes() { return new List<Type>(); }

		/// <summary>Calls the untyped listeners with the dispatched values.</summary>
		protected void DispatchValues(object[] args)
		{
			if (BaseListener != null)
				BaseListener(this, args);
		}

		/// <summary>Adds the callback unless it is already there (a listener is called once per Dispatch).</summary>
		protected static D AddUnique<D>(D current, D callback) where D : Delegate
		{
			if (current != null && Array.IndexOf(current.GetInvocationList(), callback) >= 0)
				return current;
			return (D)Delegate.Combine(current, callback);
		}
	}
}
