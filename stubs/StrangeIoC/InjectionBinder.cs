// Stand-in for StrangeIoC's injection binder (own code, written from this project's calls).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace strange.extensions.injector.impl
{
	/// <summary>
	/// What a bound type gives: a fixed value, one shared instance, or a new instance each time.
	/// </summary>
	public class InjectionBinding
	{
		private readonly InjectionBinder _owner;
		private readonly Type _key;
		private Type _concrete;
		private object _value;
		private bool _hasValue;
		private bool _singleton;

		internal InjectionBinding(InjectionBinder owner, Type key)
		{
			_owner = owner;
			_key = key;
			_concrete = key;
		}

		/// <summary>Instances are made of type U instead of the bound type.</summary>
		public InjectionBinding To<U>()
		{
			_concrete = typeof(U);
			return this;
		}

		/// <summary>One instance is made on first use and given every time after.</summary>
		public InjectionBinding ToSingleton()
		{
			_singleton = true;
			return this;
		}

		/// <summary>The given object is what injection gives.</summary>
		public InjectionBinding ToValue(object value)
		{
			_value = value;
			_hasValue = true;
			return this;
		}

		/// <summary>Makes the binding visible to every context.</summary>
		public InjectionBinding CrossContext()
		{
			InjectionBinder.CrossContextBindings[_key] = this;
			return this;
		}

		internal object GetInstance()
		{
			if (_hasValue)
				return _value;

			if (_concrete.IsAbstract || _concrete.IsInterface)
				throw new InvalidOperationException("Injection: " + _key.FullName + " is bound to " + _concrete.FullName + ", which cannot be created.");

			object instance = Activator.CreateInstance(_concrete);
			if (_singleton)
			{
				// Kept before injecting, so a dependency that asks for this type gets the same one.
				_value = instance;
				_hasValue = true;
			}
			_owner.Inject(instance);
			return instance;
		}
	}

	/// <summary>
	/// Holds one context's bindings and fills [Inject] properties: the context's own bindings first,
	/// then the cross-context ones.
	/// </summary>
	public class InjectionBinder
	{
		/// <summary>Bindings made with CrossContext(); cleared when the first context goes.</summary>
		internal static readonly Dictionary<Type, InjectionBinding> CrossContextBindings = new Dictionary<Type, InjectionBinding>();

		private readonly Dictionary<Type, InjectionBinding> _bindings = new Dictionary<Type, InjectionBinding>();

		public InjectionBinding Bind<T>()
		{
			InjectionBinding binding = new InjectionBinding(this, typeof(T));
			_bindings[typeof(T)] = binding;
			return binding;
		}

		public T GetInstance<T>()
		{
			return (T)GetInstance(typeof(T));
		}

		internal InjectionBinding Find(Type type)
		{
			InjectionBinding binding;
			if (_bindings.TryGetValue(type, out binding) || CrossContextBindings.TryGetValue(type, out binding))
				return binding;
			return null;
		}

		internal object GetInstance(Type type)
		{
			InjectionBinding binding = Find(type);
			if (binding == null)
				throw new InvalidOperationException("Injection: no binding for " + type.FullName + ".");
			return binding.GetInstance();
		}

		internal void Inject(object target)
		{
			Inject(target, null);
		}

		/// <summary>
		/// Fills every public [Inject] property of the target, whatever the access of its setter.
		/// Values in <paramref name="extra"/> (dispatched values, the view) come before the bindings.
		/// </summary>
		internal void Inject(object target, Dictionary<Type, object> extra)
		{
			for (Type type = target.GetType(); type != null && type != typeof(object); type = type.BaseType)
			{
				foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					if (!property.IsDefined(typeof(InjectAttribute), true))
						continue;

					MethodInfo setter = property.GetSetMethod(true);
					if (setter == null)
						continue;

					object value;
					if (extra == null || !extra.TryGetValue(property.PropertyType, out value))
						value = GetInstance(property.PropertyType);
					setter.Invoke(target, new[] { value });
				}
			}
		}
	}
}
