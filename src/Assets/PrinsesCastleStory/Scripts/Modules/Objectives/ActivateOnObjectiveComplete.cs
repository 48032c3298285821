/*
 * Sets the assigned object active or inactive, as _activate says, when the notify hook from the
 * base class runs; _activate defaults to true.
 */
using SEE.Objectives.Views;
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;

namespace Assets.PrinsesCastleStory.Scripts.Modules.Objectives
{
    public class ActivateOnObjectiveComplete : NotifyedObject
    {
        public GameObject _activateObject;
        public bool _activate = true;

        protected override void onNotify()
        {
            _activateObject.SetActive(_activate);
        }
    }
}
