/*
 * Base mediator that finds a BaseView on its GameObject and calls its Init on registration and
 * CleanUp on removal, through virtual steps subclasses can extend.
 */
namespace WelbeVel.Modules.Core.Views
{
	using System;
	using strange.extensions.mediation.impl;

	public class BaseMediator : Mediator
	{
		#region FIELDS

		private BaseView _view;

		#endregion FIELDS

		#region CONSTRUCTORS

		public BaseMediator() {}

		#endregion CONSTRUCTORS

		#region METHODS

		public override void OnRegister()
		{		
			Register();
		}

		public override void OnRemove()
		{
			Remove();
		}

		virtual protected void Register()
		{
            // A view supplied earlier through SetView is kept; otherwise the component is fetched,
            // and SetView throws if none exists.
            if (_view == null)
                SetView(GetComponent<BaseView>());

            _view.Init();
		}

		virtual protected void Remove()
		{
			if(_view == null) { throw new System.NullReferenceException("baseview");}

			_view.CleanUp();
		}

		virtual protected void SetView(BaseView view)
		{
			
			if(view == null) { throw new System.ArgumentNullException("view");}

			_view = view;
		}

		#endregion METHODS
	}
}
