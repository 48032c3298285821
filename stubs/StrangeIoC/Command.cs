// Stand-in for StrangeIoC's commands and signal command binder (own code, written from this
// project's calls).
using System;
using System.Collections.Generic;
using strange.extensions.injector.impl;
using strange.extensions.signal.impl;

namespace strange.extensions.command.impl
{
	/// <summary>
	/// A unit of work made fresh for each dispatch of the signal it is bound to.
	/// </summary>
	public class Command
	{
		public Command()
		{
		}

		public virtual void Execute()
		{
		}
	}

	/// <summary>
	/// The commands bound to one signal in one context, run in the order they were bound.
	/// </summary>
	public class CommandBinding
	{
		private readonly List<Type> _commands = new List<Type>();

		public CommandBinding To<TCommand>() where TCommand : Command, new()
		{
			_commands.Add(typeof(TCommand));
			return this;
		}

		internal IEnumerable<Type> Commands { get { return _commands.ToArray(); } }
	}

	/// <summary>
	/// Binds signals to commands. Each dispatch makes each bound command, injects it (the
	/// dispatched values are injectable by the signal's declared value types) and executes it.
	/// </summary>
	public class CommandBinder
	{
		private readonly InjectionBinder _injectionBinder;
		private readonly Dictionary<Type, CommandBinding> _bindings = new Dictionary<Type, CommandBinding>();
		private readonly List<KeyValuePair<BaseSignal, Action<object[]>>> _hooks = new List<KeyValuePair<BaseSignal, Action<object[]>>>();

		internal CommandBinder(InjectionBinder injectionBinder)
		{
			_injectionBinder = injectionBinder;
		}

		/// <summary>
		/// Uses the signal instance injection already gives in this context (its own or a
		/// cross-context one); if there is none, the signal is bound here as a singleton.
		/// </summary>
		public CommandBinding Bind<TSignal>() where TSignal : BaseSignal
		{
			CommandBinding binding;
			if (_bindings.TryGetValue(typeof(TSignal), out binding))
				return binding;

			if (_injectionBinder.Find(typeof(TSignal)) == null)
				_injectionBinder.Bind<TSignal>().ToSingleton();
			BaseSignal signal = _injectionBinder.GetInstance<TSignal>();

			binding = new CommandBinding();
			_bindings[typeof(TSignal)] = binding;

			Type[] valueTypes = signal.ValueTypes;
			Action<object[]> hook = values => Run(binding, valueTypes, values);
			signal.OnDispatched += hook;
			_hooks.Add(new KeyValuePair<BaseSignal, Action<object[]>>(signal, hook));
			return binding;
		}

		private void Run(CommandBinding binding, Type[] valueTypes, object[] values)
		{
			Dictionary<Type, object> dispatched = new Dictionary<Type, object>();
			for (int i = 0; i < valueTypes.Length; i++)
				dispatched[valueTypes[i]] = values[i];

			foreach (Type type in binding.Commands)
			{
				Command command = (Command)Activator.CreateInstance(type);
				_injectionBinder.Inject(command, dispatched);
				command.Execute();
			}
		}

		/// <summary>Detaches this context's commands from their signals when the context goes.</summary>
		internal void Clear()
		{
			foreach (KeyValuePair<BaseSignal, Action<object[]>> hook in _hooks)
				hook.Key.OnDispatched -= hook.Value;
			_hooks.Clear();
			_bindings.Clear();
		}
	}
}
