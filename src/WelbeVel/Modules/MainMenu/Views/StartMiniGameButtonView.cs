/*
 * A button set in the inspector to one MiniGameType; once Init hooks it, each click raises
 * OnMiniGameChanged with that type.
 */
namespace WelbeVel.Modules.MainMenu.Views
{
	using System;
	using strange.extensions.mediation.impl;
	using UnityEngine;
	using UnityEngine.UI;
	using WelbeVel.Modules.Modifications.Config;

	/// <summary>
	/// A main-menu button for one mini-game; each click reports the button's mini-game.
	/// </summary>
	public class StartMiniGameButtonView : View
	{
		#region FIELDS

		[SerializeField][Header("Button Object")]
		private Button _button;

		[SerializeField][Header("Mini-game this button starts")]
		private MiniGameType _miniGameType;

		#endregion FIELDS

		#region EVENTS

		public event Action<MiniGameType> OnMiniGameChanged;

		#endregion EVENTS

		#region METHODS

		internal void Init()
		{
			// With no button assigned, nothing is hooked and the view never reports a click.
			if(_button != null)
				_button.onClick.AddListener(onClick);
		}

		internal void CleanUp()
		{
			if(_button != null)
				_button.onClick.RemoveListener(onClick);
		}

		private void onClick()
		{
			// Copied to a local so a handler removed after the null check isn't called on null.
			Action<MiniGameType> tmpHandler = OnMiniGameChanged;

			if(tmpHandler != null)
			{
				tmpHandler(_miniGameType);
			}
		}

		#endregion METHODS
	}
}
