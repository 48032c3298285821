/*
 * Holds a mini-game's ordered steps (the List of MiniGameModel entries) and the StateData of every
 * registered state. Init must run before the other members, because it sets the index bounds,
 * creates the state list and activates the current step. Switching moves a clamped index, swaps
 * which step is active and reports through OnDisableButton whether previous and next remain
 * available. onCompleted marks the matching state and raises OnCompleted when every registered
 * state is complete. ReportStatesCompleted supplies the count used for the Result.
 */
using System;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;
using WelbeVel.Modules.MiniGames.Models;
using WelbeVel.Modules.Objectives.Config;
using WelbeVel.Modules.MiniGames.Config;
using WelbeVel.Modules.Common.Config;

namespace WelbeVel.Modules.MiniGames.Views {
    public class BaseMiniGameView : View, ICompletable, IMiniGame {

        /// <summary>
        /// Public so BaseMiniGameMediator can read it and save it to the current horse on full
        /// completion.
        /// </summary>
        public int _maneID;

        [SerializeField]
        [Header("MiniGameName")]
        private MiniGameName _miniGameName;

        /// <summary>
        /// Clamp bounds for _listIndex, set in Init from the length of List.
        /// </summary>
        private int _listIndexMin;
        private int _listIndexMax;
        private int _listIndex;

        private List<StateData> _states;
        protected bool _isCompleted = false;

        [Header("List with State Data")]
        public MiniGameModel[] List;

        public event Action OnCompleted;
        public event Action<ButtonTypes, bool> OnDisableButton;
        public event Action OnSwitchState;

        public MiniGameName MiniGameName {
            get { return _miniGameName; }
        }

        #region Methods
        /// <summary>
        /// List needs at least one entry: with none, the maximum becomes -1 and List[_listIndex] is
        /// out of range. Init leaves _listIndex unchanged, so it starts at its default of 0.
        /// </summary>
        internal virtual void Init() {
            _listIndexMin = 0;
            _listIndexMax = List.Length - 1;

            _states = new List<StateData>();
            List[_listIndex].SwitchState(true);

            HandleDisableButtons();
        }

        internal virtual void CleanUp() {
            _states.Clear();
        }

        /// <summary>
        /// The step is added and then clamped. With 3 entries at index 2, a step of +1 gives 3,
        /// which clamps to 2, so the same entry is switched off and back on.
        /// </summary>
        internal void SwitchState(int step) {
            List[_listIndex].SwitchState(false);
            _listIndex += step;

            KeepInBounds();

            List[_listIndex].SwitchState(true);
            HandleDisableButtons();

            if(OnSwitchState != null) {
                OnSwitchState();
            }
        }

        /// <summary>
        /// Unlike SwitchState, this does not raise OnSwitchState.
        /// </summary>
        internal void SwitchToFirstState() {
            List[_listIndex].SwitchState(false);
            _listIndex = 0;

            KeepInBounds();

            List[_listIndex].SwitchState(true);
            HandleDisableButtons();
        }

        internal StateData SetStateData(StateData state, bool isCompleted) {
            return new StateData(state.State, state.ID, isCompleted);
        }

        /// <summary>
        /// List.Contains uses Equals, which for this struct compares all three fields including
        /// IsCompleted, not the == operator.
        /// </summary>
        internal void AddState(StateData state) {
            if(!_states.Contains(state)) {
                _states.Add(state);
            }
        }

        internal int ReportStatesCompleted() {
            int completed = 0;
            foreach(StateData data in _states) {
                if(data.IsCompleted) {
                    completed++;
                }
            }
            return completed;
        }
        #endregion

        #region Events
        /// <summary>
        /// StateData is a struct, so the updated copy must be stored back into the list or the
        /// change is lost. With an empty list isComplete stays true and OnCompleted fires. It also
        /// fires again on every later call while all states are complete.
        /// </summary>
        internal void onCompleted(IState state) {
            bool isComplete = true;

            for(int i = 0 ; i < _states.Count ; i++) {
                StateData data = _states[i];
                if(data.State == state) {
                    data = SetStateData(data, true);
                }
                if(data.IsCompleted != true) {
                    isComplete = false;
                }
                _states[i] = data;
            }

            if(isComplete) {
                if(OnCompleted != null) {
                    OnCompleted();
                }
				_isCompleted = true;
            }
        }
        #endregion

        #region ButtonsMethods
        private void KeepInBounds() {
            _listIndex = Mathf.Clamp(_listIndex, _listIndexMin, _listIndexMax);
        }

        /// <summary>
        /// False disables a button. With a single entry the minimum and maximum are both 0, so both
        /// Prev and Next are disabled. Calls are dropped when OnDisableButton has no subscriber.
        /// </summary>
        private void HandleDisableButtons() {
            if(OnDisableButton == null) {
                return;
            }

            if(_listIndex == _listIndexMin) {
                OnDisableButton(ButtonTypes.SwitchStatePrev, false);
            }
            if(_listIndex > _listIndexMin) {
                OnDisableButton(ButtonTypes.SwitchStatePrev, true);
            }
            if(_listIndex == _listIndexMax) {
                OnDisableButton(ButtonTypes.SwitchStateNext, false);
            }
            if(_listIndex < _listIndexMax) {
                OnDisableButton(ButtonTypes.SwitchStateNext, true);
            }
        }
        #endregion
    }
}
