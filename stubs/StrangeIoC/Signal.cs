// Stand-in for StrangeIoC's signals (own code, written from this project's calls).
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.impl
{
	/// <summary>
	/// Keeps the listeners of a signal in the order they were added. Removal compares delegates by
	/// equality, so a new delegate for the same method and target removes the old one. Dispatch
	/// walks a copy of the list, so listeners may add or remove listeners while it runs.
	/// </summary>
	public abstract class BaseSignal
	{
		private readonly List<Delegate> _listeners = new List<Delegate>();

		/// <summary>The declared types of the dispatched values, in order.</summary>
		internal abstract Type[] ValueTypes { get; }

		/// <summary>Called on every Dispatch, after the listeners, with the dispatched values.</summary>
		internal event Action<object[]> OnDispatched;

		protected void Add(Delegate listener)
		{
			// A listener already in the list is not added twice.
			if (listener != null && !_listeners.Contains(listener))
				_listeners.Add(listener);
		}

		protected void Remove(Delegate listener)
		{
			_listeners.Remove(listener);
		}

		protected Delegate[] Listeners()
		{
			return _listeners.ToArray();
		}

		protected void Dispatched(params object[] values)
		{
			if (OnDispatched != null)
				OnDispatched(values);
		}
	}

	public class Signal : BaseSignal
	{
		public Signal()
		{
		}

		internal override Type[] ValueTypes { get { return Type.EmptyTypes; } }

		public void AddListener(Action listener) { Add(listener); }

		public void RemoveListener(Action listener) { Remove(listener); }

		public void Dispatch()
		{
			foreach (Delegate listener in Listeners())
				((Action)listener)();
			Dispatched();
		}
	}

	public class Signal<T> : BaseSignal
	{
		public Signal()
		{
		}

		internal override Type[] ValueTypes { get { return new[] { typeof(T) }; } }

		public void AddListener(Action<T> listener) { Add(listener); }

		public void RemoveListener(Action<T> listener) { Remove(listener); }

		public void Dispatch(T a)
		{
			foreach (Delegate listener in Listeners())
				((Action<T>)listener)(a);
			Dispatched(a);
		}
	}

	public class Signal<T, U> : BaseSignal
	{
		public Signal()
		{
		}

		internal override Type[] ValueTypes { get { return new[] { typeof(T), typeof(U) }; } }

		public void AddListener(Action<T, U> listener) { Add(listener); }

		public void RemoveListener(Action<T, U> listener) { Remove(listener); }

		public void Dispatch(T a, U b)
		{
			foreach (Delegate listener in Listeners())
				((Action<T, U>)listener)(a, b);
			Dispatched(a, b);
		}
	}

	public class Signal<T, U, V> : BaseSignal
	{
		public Signal()
		{
		}

		internal override Type[] ValueTypes { get { return new[] { typeof(T), typeof(U), typeof(V) }; } }

		public void AddListener(Action<T, U, V> listener) { Add(listener); }

		public void RemoveListener(Action<T, U, V> listener) { Remove(listener); }

		public void Dispatch(T a, U b, V c)
		{
			foreach (Delegate listener in Listeners())
				((Action<T, U, V>)listener)(a, b, c);
			Dispatched(a, b, c);
		}
	}
}
