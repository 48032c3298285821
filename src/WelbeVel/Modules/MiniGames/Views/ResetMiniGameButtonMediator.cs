/*
 * Turns clicks on its ResetMiniGameButtonView into ResetMiniGameSignal dispatches, which
 * BaseMiniGameMediator handles by resetting state and returning to the first step. The view is
 * fetched before base.OnRegister, and the handler is detached on removal.
 */
using WelbeVel.Modules.Common.Config;
using WelbeVel.Modules.Common.Views;
using WelbeVel.Modules.MiniGames.Config;

namespace WelbeVel.Modules.MiniGames.Views {
    public class ResetMiniGameButtonMediator : ButtonMediator {

        [Inject]
        public ResetMiniGameSignal ResetSignal { get; set; }

        private ResetMiniGameButtonView _view;

        public override void OnRegister() {
            _view = GetComponent<ResetMiniGameButtonView>();
            base.OnRegister();
            _view.OnClick += onResetMiniGame;
        }

        public override void OnRemove() {
            base.OnRemove();
            _view.OnClick -= onResetMiniGame;
        }

        private void onResetMiniGame() {
            ResetSignal.Dispatch();
        }
    }
}
