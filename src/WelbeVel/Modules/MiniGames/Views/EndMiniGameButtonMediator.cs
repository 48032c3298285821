/*
 * Turns clicks on its EndMiniGameButtonView into EndMiniGameSignal dispatches, which
 * BaseMiniGameMediator handles by showing an ad and submitting the result. The view is fetched
 * before base.OnRegister runs, and the click handler is removed after base.OnRemove.
 */
using WelbeVel.Modules.MiniGames.Config;
using WelbeVel.Modules.Common.Config;
using WelbeVel.Modules.Common.Views;

namespace WelbeVel.Modules.MiniGames.Views {
    public class EndMiniGameButtonMediator : ButtonMediator {

		[Inject]
		public EndMiniGameSignal EndMiniGameSignal { get; set; }

		private EndMiniGameButtonView _view;

        public override void OnRegister() {
            _view = GetComponent<EndMiniGameButtonView>();
            base.OnRegister();
            _view.OnClick += onEndMiniGame;
        }

        public override void OnRemove() {
            base.OnRemove();
            _view.OnClick -= onEndMiniGame;
        }

        private void onEndMiniGame() {
			EndMiniGameSignal.Dispatch();
        }
    }
}
