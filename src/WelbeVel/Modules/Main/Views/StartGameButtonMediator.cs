/*
 * Connects the StartGameButtonView on the same object to StartGameSignal, fetching the view in
 * PreRegister before OnRegister hooks its OnClick. A click dispatches the signal and then disables
 * the view. Removal unhooks the click and cleans up.
 */
using WelbeVel.Modules.Main.Config;

namespace WelbeVel.Modules.Main.Views
{
	public class StartGameButtonMediator : strange.extensions.mediation.impl.Mediator
	{
		private StartGameButtonView _view;

		[Inject]
		public StartGameSignal StartGameSignal { get; set; }

		public override void PreRegister()
		{
			SetView(GetComponent<StartGameButtonView>());
		}

		public override void OnRegister()
		{
			_view.OnClick += onClick;
			_view.Init();
		}

		public override void OnRemove()
		{
			_view.OnClick -= onClick;
			_view.CleanUp();
		}

		private void SetView(StartGameButtonView view)
		{
			_view = view;
		}

		private void onClick() 
		{
			StartGameSignal.Dispatch();
			_view.Disable();
		}
	}
}
