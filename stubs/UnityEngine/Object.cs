// Part of the engine stand-in (stands in for UnityEngine.Object and ScriptableObject): plain objects with a
// name; Destroy, Instantiate and FindObjectOfType are handed to EngineHost.
namespace UnityEngine
{
    /// <summary>Base of every engine object. Compared by reference; a destroyed object is not "null".</summary>
    public class Object
    {
        private string m_Name = "";

        internal bool m_Destroyed;

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>Takes effect at the end of the frame (OnDisable, then OnDestroy, children too).</summary>
        public static void Destroy(Object obj)
        {
            EngineHost.ScheduleDestroy(obj);
        }

        /// <summary>Clones a GameObject hierarchy (or a component's GameObject) with its serialized field values.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)EngineHost.Clone(original);
        }

        /// <summary>The first component of type T on an active object, in hierarchy order; null if none.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in EngineHost.AllGameObjects())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }

                foreach (Component component in go.m_Components)
                {
                    if (component is T found)
                    {
                        return found;
                    }
                }
            }

            return null;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    /// <summary>A data asset; Resources.Load creates one from Resources/&lt;path&gt;.json.</summary>
    public class ScriptableObject : Object
    {
    }
}
