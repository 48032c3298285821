using System;
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;

namespace Assets.PrinsesCastleStory.Scripts.Modules.MiniGames.Common
{
    /// <summary>
    /// Sits on a 2D trigger collider: something entering it starts the trigger, leaving it stops it.
    /// </summary>
    public class BaseTriggerHelper : MonoBehaviour
    {
        public event Action<TriggerState> OnTrigger;

        private void OnTriggerEnter2D(Collider2D other)
        {
            Trigger(TriggerState.Start);
        }

        private void OnTriggerExit2D(Collider2D other)
        {
            Trigger(TriggerState.Stop);
        }

        private void Trigger(TriggerState state)
        {
            if (OnTrigger != null)
            {
                OnTrigger(state);
            }
        }
    }
}
