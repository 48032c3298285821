// Part of the engine stand-in (stands in for UnityEngine.Events): UnityEvent with runtime listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>Base of the events; Instantiate gives a clone a fresh event of the same type.</summary>
    [Serializable]
    public abstract class UnityEventBase
    {
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        private readonly List<UnityAction> m_Calls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            m_Calls.Add(call);
        }

        /// <summary>Removes every listener equal to <paramref name="call"/> (same target and method).</summary>
        public void RemoveListener(UnityAction call)
        {
            m_Calls.RemoveAll(c => c.Equals(call));
        }

        /// <summary>Calls the listeners in the order they were added.</summary>
        public void Invoke()
        {
            foreach (UnityAction call in m_Calls.ToArray())
            {
                call();
            }
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        private readonly List<UnityAction<T0>> m_Calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            m_Calls.Add(call);
        }

        public void RemoveListener(UnityAction<T0> call)
        {
            m_Calls.RemoveAll(c => c.Equals(call));
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in m_Calls.ToArray())
            {
                call(arg0);
            }
        }
    }
}
