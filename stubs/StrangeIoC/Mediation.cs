// Stand-in for StrangeIoC's views, mediators and mediation binder (own code, written from this
// project's calls).
using System;
using System.Collections.Generic;
using strange.extensions.context.impl;
using strange.extensions.injector.impl;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
	/// <summary>
	/// A component that registers with a context when it wakes: the context of the nearest
	/// ContextView on its own object or a parent, else the first context. If that context does not
	/// exist yet, it tries again in Start. Destroying the view removes its mediator.
	/// </summary>
	public class View : MonoBehaviour
	{
		internal bool registered;
		internal Mediator mediator;

		protected virtual void Awake()
		{
			Register(false);
		}

		protected virtual void Start()
		{
			if (!registered)
				Register(true);
		}

		protected virtual void OnDestroy()
		{
			if (mediator != null)
			{
				Mediator removed = mediator;
				mediator = null;
				removed.OnRemove();
			}
		}

		private void Register(bool lastTry)
		{
			MVCSContext context = FindContext();
			if (context != null)
				context.mediationBinder.Register(this);
			else if (lastTry)
				Debug.LogWarning("View " + GetType().Name + " found no context to register with.");
		}

		private MVCSContext FindContext()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				ContextView root = t.GetComponent<ContextView>();
				if (root != null)
					return root.context;
			}
			return MVCSContext.firstContext;
		}
	}

	/// <summary>
	/// Sits on a view's GameObject and joins the view to the rest of the app. The context injects
	/// it and then calls PreRegister and OnRegister; OnRemove runs when the view is destroyed.
	/// </summary>
	public class Mediator : MonoBehaviour
	{
		public Mediator()
		{
		}

		public virtual void PreRegister()
		{
		}

		public virtual void OnRegister()
		{
		}

		public virtual void OnRemove()
		{
		}
	}

	/// <summary>The mediator type bound to one concrete view type.</summary>
	public class MediationBinding
	{
		internal Func<GameObject, Mediator> AddMediator;

		public MediationBinding To<TMediator>() where TMediator : Mediator, new()
		{
			AddMediator = go => go.AddComponent<TMediator>();
			return this;
		}
	}

	/// <summary>
	/// Binds view types (by their exact concrete type) to mediator types, and registers views.
	/// </summary>
	public class MediationBinder
	{
		private readonly InjectionBinder _injectionBinder;
		private readonly Dictionary<Type, MediationBinding> _bindings = new Dictionary<Type, MediationBinding>();

		internal MediationBinder(InjectionBinder injectionBinder)
		{
			_injectionBinder = injectionBinder;
		}

		public MediationBinding Bind<TView>() where TView : View
		{
			MediationBinding binding = new MediationBinding();
			_bindings[typeof(TView)] = binding;
			return binding;
		}

		/// <summary>
		/// Injects the view, then adds its bound mediator to the view's GameObject, injects the
		/// mediator (the view is injectable by its concrete type) and calls PreRegister and OnRegister.
		/// </summary>
		internal void Register(View view)
		{
			view.registered = true;
			_injectionBinder.Inject(view);

			MediationBinding binding;
			if (!_bindings.TryGetValue(view.GetType(), out binding) || binding.AddMediator == null)
				return;

			Mediator mediator = binding.AddMediator(view.gameObject);
			view.mediator = mediator;
			_injectionBinder.Inject(mediator, new Dictionary<Type, object> { { view.GetType(), view } });
			mediator.PreRegister();
			mediator.OnRegister();
		}
	}
}
