// Stand-in for StrangeIoC's contexts (own code, written from this project's calls).
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace strange.extensions.context.api
{
	/// <summary>How a context starts. Only the automatic start is used: map bindings, then launch.</summary>
	public enum ContextStartupFlags
	{
		AUTOMATIC = 0
	}
}

namespace strange.extensions.context.impl
{
	/// <summary>
	/// The root component of a context. Destroying it removes the context; destroying the first
	/// context's root also clears every cross-context binding.
	/// </summary>
	public class ContextView : MonoBehaviour
	{
		public ContextView()
		{
		}

		public MVCSContext context { get; set; }

		protected virtual void OnDestroy()
		{
			if (context != null)
				context.Remove();
		}
	}

	/// <summary>
	/// Holds the injection, command and mediation binders of one module. The constructor binds the
	/// root ContextView, maps the bindings and launches. The first context made is the one views
	/// with no ContextView above them register with.
	/// </summary>
	public class MVCSContext
	{
		internal static MVCSContext firstContext;

		public InjectionBinder injectionBinder { get; private set; }
		public CommandBinder commandBinder { get; private set; }
		public MediationBinder mediationBinder { get; private set; }

		public MVCSContext(MonoBehaviour view) : this(view, ContextStartupFlags.AUTOMATIC)
		{
		}

		public MVCSContext(MonoBehaviour view, ContextStartupFlags flags)
		{
			injectionBinder = new InjectionBinder();
			commandBinder = new CommandBinder(injectionBinder);
			mediationBinder = new MediationBinder(injectionBinder);

			if (firstContext == null)
				firstContext = this;

			ContextView root = view as ContextView;
			if (root != null)
			{
				injectionBinder.Bind<ContextView>().ToValue(root);
				// Set now so views made while launching already find this context.
				root.context = this;
			}

			mapBindings();
			Launch();
		}

		protected virtual void mapBindings()
		{
		}

		public virtual void Launch()
		{
		}

		internal void Remove()
		{
			commandBinder.Clear();
			if (firstContext == this)
			{
				firstContext = null;
				InjectionBinder.CrossContextBindings.Clear();
			}
		}
	}
}
