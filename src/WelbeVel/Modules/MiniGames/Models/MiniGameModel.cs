/*
 * Inspector entry for one step of a mini-game. SwitchState shows or hides its icon and objective
 * group together and skips whichever reference is unassigned. BaseMiniGameView activates the entry
 * at its current index and deactivates the one it leaves.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace WelbeVel.Modules.MiniGames.Models {

    [Serializable]
    public class MiniGameModel {

        [SerializeField]
        [Header("State Icon")]
        Image StateIcon;

        [SerializeField]
        [Header("Objective Parent")]
        GameObject ObjectiveParent;

        public void SwitchState(bool state) {

            if(StateIcon != null) {
                StateIcon.enabled = state;
            }

            if(ObjectiveParent != null) {
                ObjectiveParent.SetActive(state);
            }
        }
    }
}
