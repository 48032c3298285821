namespace WelbeVel.Modules.Common.Views
{
	using strange.extensions.mediation.impl;
	using WelbeVel.Modules.Common.Config;

	/// <summary>
	/// Shows or hides its ButtonView when DisableButtonSignal names that view's button type.
	/// </summary>
	public class ButtonMediator : Mediator
	{
		protected ButtonView fo;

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
			// missing ButtonView makes fo.Init() throw.
			fo = GetComponent<ButtonView> ();

			DisableButton.AddListener(onDisableButton);
			fo.Init();
		}

        public override void OnRemove()
        {
            DisableButton.RemoveListener(onDisableButton);
            fo.CleanUp();
        }

		private void onDisableButton(ButtonTypes buttonType, bool state)
		{
			fo.SwitchState(buttonType,state);
		}

		#endregion METHODS
	}
}
