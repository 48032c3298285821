/*
 * Value pairing a state with its registration index and a completion flag. BaseMiniGameView never
 * edits an entry in place; it builds a new copy with the flag set and writes that back. The == and
 * != operators match on state and ID only, so a completed copy equals its uncompleted original.
 */
using System;

namespace WelbeVel.Modules.MiniGames.Config {
    public struct StateData {

        private IState _state;
        private int _id;
        private bool _isCompleted;

        public StateData(IState state, int id, bool isCompleted) {
            _state = state;
            _id = id;
            _isCompleted = isCompleted;
        }

        public IState State {
            get { return _state; }
        }

        public int ID {
            get { return _id; }
        }

        public bool IsCompleted {
            get { return _isCompleted; }
        }

        /// <summary>
        /// Completion is left out of this comparison, so it identifies the entry rather than its
        /// progress.
        /// </summary>
        public static bool operator ==(StateData a, StateData b) {
            if(System.Object.ReferenceEquals(a, b)) {
                return false;
            }
            if(a._state == b._state && a._id == b._id) {
                return true;
            }
            else {
                return false;
            }
        }

        public static bool operator !=(StateData a, StateData b) {
            if(System.Object.ReferenceEquals(a, b)) {
                return false;
            }
            if(a._state != b._state || a._id != b._id) {
                return true;
            }
            else {
                return false;
            }
        }
    }
}
