/*
 * Passes submitted mini-game results to the result view and then re-dispatches them as
 * ReceivedResultSignal, so other listeners act after the view has updated. The view is initialised
 * on register; on remove the listener is detached before the view is cleaned up.
 */
using strange.extensions.mediation.impl;
using WelbeVel.Modules.MainMenu.Config;
using WelbeVel.Modules.MiniGames.Config;

namespace WelbeVel.Modules.MiniGames.Views {
	public class BaseMiniGameResultMediator : Mediator {

		[Inject]
		public SubmitResultSignal SubmitResultSignal { get; set; }

		[Inject]
		public ReceivedResultSignal ReceivedResultSignal { get; set; }

		private BaseMiniGameResultView _view;

		public override void PreRegister() {
			SetView(GetComponent<BaseMiniGameResultView>());
		}

		public override void OnRegister() {
			_view.Init();
			SubmitResultSignal.AddListener(onResult);
		}

		public override void OnRemove() {
			SubmitResultSignal.RemoveListener(onResult);
			_view.CleanUp();
		}

		private void SetView(BaseMiniGameResultView view) {
			_view = view;
		}

		private void onResult(Result result) {
			_view.onResult(result);
			ReceivedResultSignal.Dispatch(result);
		}
	}
}
