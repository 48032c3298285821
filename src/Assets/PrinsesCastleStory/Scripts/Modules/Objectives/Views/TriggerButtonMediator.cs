/*
 * Binds a TriggerButtonView on the same GameObject to the trigger framework, finding it in
 * PreRegister, wiring its buttons in OnRegister and unwiring them in OnRemove; onTrigger only
 * defers to the base mediator.
 */
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;
using WelbeVel.Modules.Objectives.Views;

namespace Assets.PrinsesCastleStory.Scripts.Modules.Objectives.Views
{
    public class TriggerButtonMediator : BaseTriggerMediator
    {
        private TriggerButtonView _view;

        public TriggerButtonMediator()
        {
        }

        public override void PreRegister()
        {
            base.PreRegister();
            _view = GetComponent<TriggerButtonView>();
        }

        public override void OnRegister()
        {
            base.OnRegister();
            _view.Init();
        }

        public override void OnRemove()
        {
            base.OnRemove();
            _view.CleanUp();
        }

        protected override void onTrigger(TriggerState state)
        {
            base.onTrigger(state);
        }
    }
}
