using strange.extensions.mediation.impl;
using WelbeVel.Modules.Objectives.Config;

namespace WelbeVel.Modules.Objectives.Views
{
    /// <summary>
    /// Passes every trigger of its view on to the actions of the mini-game through TriggerSignal.
    /// </summary>
    public class BaseTriggerMediator : Mediator
    {
        [Inject]
        public TriggerSignal TriggerSignal { get; set; }

        private BaseTriggerView _triggerView;

        public override void PreRegister()
        {
            _triggerView = GetComponent<BaseTriggerView>();
        }

        public override void OnRegister()
        {
            _triggerView.OnTrigger += onTrigger;
        }

        public override void OnRemove()
        {
            _triggerView.OnTrigger -= onTrigger;
        }

        protected virtual void onTrigger(TriggerState state)
        {
            TriggerSignal.Dispatch(state);
        }
    }
}
