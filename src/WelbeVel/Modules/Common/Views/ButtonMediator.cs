/*
 * Connects a ButtonView on the same GameObject to the injected DisableButtonSignal, handing each
 * dispatch to the view. Registration subscribes and initialises the view; removal reverses both.
 */
namespace WelbeVel.Modules.Common.Views
{
	using strange.extensions.mediation.impl;
	using WelbeVel.Modules.Common.Config;

	public class ButtonMediator : Mediator
	{
		protected ButtonView _buttonView;

		#region INJECTION

		[Inject]
		public DisableButtonSignal DisableButton{ get; set;}

		#endregion INJECTION

		#region CONSTRUCTORS

		public ButtonMediator() {}

		#endregion CONSTRUCTORS

		#region METHODS

		public override void OnRegister ()
		{
			// GetComponent runs in OnRegister, so OnRemove assumes registration happened. A
			// missing ButtonView makes _buttonView.Init() throw.
			_buttonView = GetComponent<ButtonView> ();

			DisableButton.AddListener(onDisableButton);
			_buttonView.Init();
		}

        public override void OnRemove()
        {
            DisableButton.RemoveListener(onDisableButton);
            _buttonView.CleanUp();
        }

		/// <summary>
		/// Every button mediator receives every dispatch; filtering by button type happens in the
		/// view.
		/// </summary>
		private void onDisableButton(ButtonTypes buttonType, bool state)
		{
			_buttonView.SwitchState(buttonType,state);
		}

		#endregion METHODS
	}
}
