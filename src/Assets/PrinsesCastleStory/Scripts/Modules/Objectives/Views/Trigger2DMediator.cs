/*
 * Binds a Trigger2DView on the same GameObject to the trigger framework: PreRegister finds the
 * view, OnRegister subscribes it to its helper and OnRemove unsubscribes it, so the view must be
 * found before either call.
 */
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;
using WelbeVel.Modules.Objectives.Views;

namespace Assets.PrinsesCastleStory.Scripts.Modules.Objectives.Views
{
    public class Trigger2DMediator : BaseTriggerMediator
    {
        private Trigger2DView _view;

        public Trigger2DMediator()
        {
        }

        public override void PreRegister()
        {
            base.PreRegister();
            _view = GetComponent<Trigger2DView>();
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
