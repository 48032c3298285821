// Part of the engine stand-in (stands in for UnityEngine.Transform and RectTransform): a hierarchy with
// plain stored values; position = parent.position + localPosition, no rotation or scale maths.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        /// <summary>The parent's position plus localPosition.</summary>
        public Vector3 position
        {
            get { return m_Parent == null ? localPosition : m_Parent.position + localPosition; }
            set { localPosition = m_Parent == null ? value : value - m_Parent.position; }
        }

        /// <summary>Stored as localRotation (parents' rotations are not combined).</summary>
        public Quaternion rotation
        {
            get { return localRotation; }
            set { localRotation = value; }
        }

        public Transform parent
        {
            get { return m_Parent; }
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        public Transform GetChild(int index)
        {
            return m_Children[index];
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        /// <summary>
        /// Moves this object to the end of the new parent's children (null: a root). Keeps the world position
        /// when <paramref name="worldPositionStays"/>, else the local one. Refuses itself or a descendant.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            for (Transform t = parent; t != null; t = t.m_Parent)
            {
                if (t == this)
                {
                    Debug.LogWarning("Cannot set the parent of " + name + " to itself or one of its children.");
                    return;
                }
            }

            GameObject go = gameObject;
            bool was = go.activeInHierarchy;
            Vector3 world = position;

            Detach();
            m_Parent = parent;
            if (parent == null)
            {
                EngineHost.s_Roots.Add(go);
            }
            else
            {
                parent.m_Children.Add(this);
            }

            if (worldPositionStays)
            {
                position = world;
            }

            if (was != go.activeInHierarchy)
            {
                EngineHost.ActiveChanged(go, was);
            }
        }

        internal void Detach()
        {
            if (m_Parent == null)
            {
                EngineHost.s_Roots.Remove(gameObject);
            }
            else
            {
                m_Parent.m_Children.Remove(this);
            }

            m_Parent = null;
        }

        /// <summary>Moves this object to the end of its siblings, which draws it in front.</summary>
        public void SetAsLastSibling()
        {
            List<GameObject> roots = EngineHost.s_Roots;
            if (m_Parent == null)
            {
                roots.Remove(gameObject);
                roots.Add(gameObject);
            }
            else
            {
                m_Parent.m_Children.Remove(this);
                m_Parent.m_Children.Add(this);
            }
        }

        /// <summary>The direct children (a copy, so the loop may change the hierarchy).</summary>
        public IEnumerator GetEnumerator()
        {
            return m_Children.ToArray().GetEnumerator();
        }
    }

    /// <summary>The transform of UI objects; AddComponent&lt;RectTransform&gt;() or any UI component puts it in place of the Transform.</summary>
    public class RectTransform : Transform
    {
    }
}
