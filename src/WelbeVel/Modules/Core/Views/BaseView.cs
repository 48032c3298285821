/*
 * Base view whose Init and CleanUp do nothing; subclasses override them, and BaseMediator calls
 * them on registration and removal.
 */
namespace WelbeVel.Modules.Core.Views
{
	using UnityEngine;
	using strange.extensions.mediation.impl;

	public class BaseView : View
	{		
		#region CONSTRUCTORS

		public BaseView(){}

		#endregion CONSTRUCTORS

		#region METHODS

		virtual internal void Init()
		{			
			
		}
		
		virtual internal void CleanUp()
		{
			
		}

		#endregion METHODS
	}
}
