using System;
using strange.extensions.mediation.impl;
using WelbeVel.Modules.Objectives.Config;

namespace WelbeVel.Modules.Objectives.Views
{
    /// <summary>
    /// Base of the objective triggers; Trigger hands the state to the mediator.
    /// </summary>
    public class BaseTriggerView : View
    {
        public event Action<TriggerState> OnTrigger;

        public virtual void Trigger(TriggerState state)
        {
            if (OnTrigger != null)
            {
                OnTrigger(state);
            }
        }
    }
}
