/*
 * Turns clicks on any of the assigned buttons into a Start trigger; Init adds the parameterless
 * Trigger as each button's click listener and CleanUp removes it again.
 */
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;
using WelbeVel.Modules.Objectives.Views;
using UnityEngine.UI;
using Assets.PrinsesCastleStory.Scripts.Modules.MiniGames.Common;
using WelbeVel.HorseBraiding.Drag;

namespace Assets.PrinsesCastleStory.Scripts.Modules.Objectives.Views
{
    public class TriggerButtonView : BaseTriggerView
    {
        public Button[] helpers;

        internal void Init()
        {
            foreach (var helper in helpers)
            {
                helper.onClick.AddListener(Trigger);
            }
        }

        internal void CleanUp()
        {
            foreach (var helper in helpers)
            {
                helper.onClick.RemoveListener(Trigger);
            }
        }

        /// <summary>
        /// Button clicks carry no state, so buttons can only ever send Start, never Stop.
        /// </summary>
        public void Trigger()
        {
            Trigger(TriggerState.Start);
        }

        public override void Trigger(TriggerState state)
        {
            base.Trigger(state);
        }
    }
}
