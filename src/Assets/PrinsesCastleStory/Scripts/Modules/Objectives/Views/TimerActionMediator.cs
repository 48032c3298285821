/*
 * Connects a TimerActionView on the same GameObject to the objective framework: PreRegister looks
 * the view up and OnRegister initialises it, so PreRegister must run first or _view is null; onAct
 * and OnRemove only defer to the base mediator.
 */
using UnityEngine;
using WelbeVel.Modules.Objectives.Views;

namespace Assets.PrinsesCastleStory.Scripts.Modules.Objectives.Views
{
    public class TimerActionMediator : BaseActionMediator
    {
        private TimerActionView _view;

        public TimerActionMediator()
        {
        }

        public override void PreRegister()
        {
            base.PreRegister();
            _view = GetComponent<TimerActionView>();
        }

        public override void OnRegister()
        {
            base.OnRegister();
            _view.Init();
        }

        public override void OnRemove()
        {
            base.OnRemove();
        }

        public override void onAct(WelbeVel.Modules.Objectives.Config.TriggerState state)
        {
            base.onAct(state);
        }

        /// <summary>
        /// Overridden without a base call, so the base onCompleted behaviour never runs for timer
        /// actions.
        /// </summary>
        public override void onCompleted()
        {
        }
    }
}
