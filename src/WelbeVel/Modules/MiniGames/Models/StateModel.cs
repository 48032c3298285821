/*
 * Inspector wrapper around an optional completion object; SwitchState toggles it and does nothing
 * when the object is unassigned.
 */
using System;
using UnityEngine;

namespace WelbeVel.Modules.MiniGames.Models {

    [Serializable]
    public class StateModel {

        [SerializeField]
        [Header("State Completed Object")]
        private GameObject _stateCompleteObject;

        public void SwitchState(bool state) {

            if(_stateCompleteObject != null) {
                _stateCompleteObject.SetActive(state);
            }
        }
    }
}
