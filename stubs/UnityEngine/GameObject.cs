// Part of the engine stand-in (stands in for UnityEngine.GameObject): holds components, activation and
// lookups; the message calls are EngineHost's.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        private bool m_ActiveSelf = true;
        private string m_Tag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        /// <summary>A new active root object with a Transform.</summary>
        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool isRoot)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);

            if (isRoot)
            {
                EngineHost.s_Roots.Add(this);
            }
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public string tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = m_Transform.parent;
                return m_ActiveSelf && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        /// <summary>Runs OnEnable/OnDisable (and Awake on first activation) at once, children too.</summary>
        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
            {
                return;
            }

            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            EngineHost.ActiveChanged(this, was);
        }

        internal void SetActiveSilently(bool value)
        {
            m_ActiveSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Adds the component (and any [RequireComponent] it lacks); Awake and OnEnable run at once on an active object.</summary>
        public Component AddComponent(Type componentType)
        {
            return EngineHost.AddComponent(this, componentType);
        }

        public T GetComponent<T>()
        {
            foreach (Component component in m_Components)
            {
                if (component is T found)
                {
                    return found;
                }
            }

            return default(T);
        }

        internal Component GetComponent(Type type)
        {
            foreach (Component component in m_Components)
            {
                if (type.IsInstanceOfType(component))
                {
                    return component;
                }
            }

            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in m_Components)
            {
                if (component is T item)
                {
                    found.Add(item);
                }
            }

            return found.ToArray();
        }

        /// <summary>
        /// Components of this object and its children in hierarchy order, skipping inactive objects.
        /// T must be a component type or an interface, else it throws as the engine does.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        /// <summary>As above; with <paramref name="includeInactive"/> inactive objects are included too.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            if (!typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsInterface)
            {
                throw new ArgumentException("GetComponentsInChildren requires that " + typeof(T).Name + " derives from Component or is an interface");
            }

            List<T> found = new List<T>();
            Collect(this, found, includeInactive);
            return found.ToArray();
        }

        private static void Collect<T>(GameObject go, List<T> found, bool includeInactive)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return;
            }

            foreach (Component component in go.m_Components)
            {
                if (component is T item)
                {
                    found.Add(item);
                }
            }

            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                Collect(child.gameObject, found, includeInactive);
            }
        }
    }
}
