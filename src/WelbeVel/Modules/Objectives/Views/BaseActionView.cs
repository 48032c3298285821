using System;
using strange.extensions.mediation.impl;
using WelbeVel.Modules.MiniGames.Config;
using WelbeVel.Modules.Objectives.Config;

namespace WelbeVel.Modules.Objectives.Views
{
    /// <summary>
    /// Base of the objective actions. Each action is one state of its mini-game: it acts on
    /// triggers, reports its progress and tells the mini-game when it is completed.
    /// </summary>
    public class BaseActionView : View, IState
    {
        protected bool _isCompleted;

        public event Action<IState> OnCompleted;
        public event Action<Progress> OnProgress;

        /// <summary>
        /// Makes the action undone again.
        /// </summary>
        public virtual void ResetAction()
        {
            _isCompleted = false;
        }

        public virtual void Act(TriggerState state)
        {
        }

        protected void onAct(Progress progress)
        {
            if (OnProgress != null)
            {
                OnProgress(progress);
            }
        }

        protected void onCompleted()
        {
            if (OnCompleted != null)
            {
                OnCompleted(this);
            }
        }
    }
}
