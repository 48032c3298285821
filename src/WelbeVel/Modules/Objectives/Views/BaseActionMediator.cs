using strange.extensions.mediation.impl;
using WelbeVel.Modules.MiniGames.Config;
using WelbeVel.Modules.Objectives.Config;

namespace WelbeVel.Modules.Objectives.Views
{
    /// <summary>
    /// Lets the triggers of the mini-game drive its action view, and resets the action when the
    /// mini-game resets or switches step.
    /// </summary>
    public class BaseActionMediator : Mediator
    {
        [Inject]
        public TriggerSignal TriggerSignal { get; set; }

        [Inject]
        public ResetStateSignal ResetStateSignal { get; set; }

        private BaseActionView _actionView;

        public override void PreRegister()
        {
            _actionView = GetComponent<BaseActionView>();
        }

        public override void OnRegister()
        {
            TriggerSignal.AddListener(onAct);
            ResetStateSignal.AddListener(onResetState);
            _actionView.OnCompleted += onActionCompleted;
        }

        public override void OnRemove()
        {
            TriggerSignal.RemoveListener(onAct);
            ResetStateSignal.RemoveListener(onResetState);
            _actionView.OnCompleted -= onActionCompleted;
        }

        /// <summary>
        /// Only the actions of the step on show act; those of hidden steps ignore the trigger.
        /// </summary>
        public virtual void onAct(TriggerState state)
        {
            if (!gameObject.activeInHierarchy)
            {
                return;
            }

            _actionView.Act(state);
        }

        public virtual void onCompleted()
        {
        }

        private void onResetState(bool isFullReset)
        {
            _actionView.ResetAction();
        }

        private void onActionCompleted(IState state)
        {
            onCompleted();
        }
    }
}
