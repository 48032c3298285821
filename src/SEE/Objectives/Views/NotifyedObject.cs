using UnityEngine;
using WelbeVel.Modules.MiniGames.Config;
using WelbeVel.Modules.Objectives.Views;

namespace SEE.Objectives.Views
{
    /// <summary>
    /// Base for objects that react when their objective (an action state) is completed.
    /// </summary>
    public abstract class NotifyedObject : MonoBehaviour
    {
        [SerializeField]
        [Header("Objective")]
        private BaseActionView _objective;

        private void OnEnable()
        {
            _objective.OnCompleted += onObjectiveCompleted;
        }

        private void OnDisable()
        {
            _objective.OnCompleted -= onObjectiveCompleted;
        }

        private void onObjectiveCompleted(IState state)
        {
            onNotify();
        }

        protected abstract void onNotify();
    }
}
