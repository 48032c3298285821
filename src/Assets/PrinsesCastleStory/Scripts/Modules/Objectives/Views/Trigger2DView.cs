/*
 * Forwards each OnTrigger event from the assigned BaseTriggerHelper to the base trigger handling;
 * Init subscribes and CleanUp unsubscribes, and calling Init twice without CleanUp makes every
 * event trigger twice.
 */
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;
using WelbeVel.Modules.Objectives.Views;
using Assets.PrinsesCastleStory.Scripts.Modules.MiniGames.Common;
using WelbeVel.HorseBraiding.Drag;

namespace Assets.PrinsesCastleStory.Scripts.Modules.Objectives.Views
{
    public class Trigger2DView : BaseTriggerView
    {
        public BaseTriggerHelper Helper;

        internal void Init()
        {
            Helper.OnTrigger += Trigger;
        }

        internal void CleanUp()
        {
            Helper.OnTrigger -= Trigger;
        }

        public override void Trigger(TriggerState state)
        {
            base.Trigger(state);
        }
    }
}
