/*
 * Forwards the step of a SwitchStateButtonView in this mini-game to the context's single
 * SwitchStateSignal; for example, a next button with step 1 dispatches 1.
 */
using WelbeVel.Modules.Common.Views;
using WelbeVel.Modules.MiniGames.Config;

namespace WelbeVel.Modules.MiniGames.Views {
    /// <summary>
    /// Turns the prev/next button's clicks into a switch-state signal with the button's step.
    /// </summary>
    public class SwitchStateButtonMediator : ButtonMediator {

        [Inject]
        public SwitchStateSignal SwitchStateSignal { get; set; }

        private SwitchStateButtonView _view;

        public override void OnRegister() {
            // Looked up on the same GameObject instead of injected, and set before base.OnRegister
            // runs.
            _view = GetComponent<SwitchStateButtonView>();
            base.OnRegister();
            _view.OnClick += onSwitchState;
        }

        public override void OnRemove() {
            base.OnRemove();
            _view.OnClick -= onSwitchState;
        }

        private void onSwitchState(int step) {
            SwitchStateSignal.Dispatch(step);
        }
    }
}
