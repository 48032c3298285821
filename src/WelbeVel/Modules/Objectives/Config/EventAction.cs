using System;
using UnityEngine;

namespace WelbeVel.Modules.Objectives.Config
{
    /// <summary>
    /// A chainable objective step: it reports its progress through ActionEvent, and other actions
    /// listen to it and react.
    /// </summary>
    public abstract class EventAction : MonoBehaviour
    {
        public abstract event Action<Progress> ActionEvent;

        /// <summary>
        /// Whether the action currently reacts.
        /// </summary>
        public abstract bool ActiveState { get; set; }

        public abstract bool IsComplete { get; }
    }
}
