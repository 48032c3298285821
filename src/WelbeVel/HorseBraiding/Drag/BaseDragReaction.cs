/*
 * Base for drag responses: holds the GameObject a reaction acts on, which BaseDrag assigns in
 * Awake for reactions it references, and a DragReaction that does nothing unless overridden.
 */
using UnityEngine;

namespace WelbeVel.HorseBraiding.Drag
{
    public class BaseDragReaction : MonoBehaviour
    {
        private GameObject m_target;

        public GameObject Target
        {
            get { return m_target; }
            set { m_target = value; }
        }

        public virtual void DragReaction()
        {

        }
    }
}
