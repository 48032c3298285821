/*
 * Shows or hides a UI button's GameObject in response to typed enable/disable requests, and hooks
 * a click handler that subclasses override. A button configured to start disabled ignores its
 * first matching request.
 */
namespace WelbeVel.Modules.Common.Views
{
	using System;
	using strange.extensions.mediation.impl;
	using WelbeVel.Modules.Common.Config;
	using UnityEngine;
	using UnityEngine.UI;
	using UnityEngine.Events;

	public class ButtonView : View
	{
		#region FIELDS

		/// <summary>
		/// Counts SwitchState calls whose type matched; never reset.
		/// </summary>
		private int _counter;

		[SerializeField]
		[Header("Button Type")]
		private ButtonTypes _buttonType;
		
		[SerializeField][Header("Button Object")]
		private Button _button;
		
		[SerializeField][Header("Should this button starts disabled!")]
		private bool _startDisabled;

		#endregion FIELDS

		#region CONSTRUCTORS

		public ButtonView() {}

		#endregion CONSTRUCTORS

		#region METHODS

		virtual internal void Init()
		{
			if(_button != null)
				_button.onClick.AddListener(onClick);
		}

		virtual internal void CleanUp()
		{
			if(_button != null)
				_button.onClick.RemoveListener(onClick);
		}

		internal void SwitchState(ButtonTypes buttonType, bool state)
		{
			if(_buttonType != buttonType) {return;}
			
			// Example with start-disabled set: the first matching call makes the count 1 and
			// returns unchanged; the second makes it 2 and takes effect, as do all later ones.
			_counter ++;
			
			if(_startDisabled && _counter < 2)  {return;} // If we have set true on start disable Button, this will prevent user interact with Button before it gets revalidated.
			
			if(state)
			{				
				Show();
			}
			
			if(!state)
			{
				Hide();
			}
		}

		/// <summary>
		/// Empty by default; subclasses override it to handle clicks.
		/// </summary>
		virtual protected void onClick()
		{}
		
		private void Show()
		{			
			if(_button != null)
			SwitchButtonState(true);
		}
		
		private void Hide()
		{	
			if(_button != null)
			SwitchButtonState(false);
		}
		
		private void SwitchButtonState(bool state)
		{
			if(_button != null)
			_button.gameObject.SetActive(state);
		}

		#endregion
	}
}
