/*
 * Connects the CloseContextButtonView on the same object to RemoveRootSignal. PreRegister fetches
 * the view, so it must run before OnRegister hooks OnClick and initialises the view. OnRemove
 * unhooks the click and cleans the view up.
 */
using WelbeVel.Modules.Main.Config;

namespace WelbeVel.Modules.Main.Views
{
	public class CloseContextButtonMediator : strange.extensions.mediation.impl.Mediator
	{
		private CloseContextButtonView _view;

		[Inject]
		public RemoveRootSignal RemoveRootSignal { get; set; }

		public override void PreRegister()
		{
			SetView(GetComponent<CloseContextButtonView>());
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

		private void SetView(CloseContextButtonView view)
		{
			_view = view;
		}

		private void onClick()
		{
			RemoveRootSignal.Dispatch();
		}
	}
}
