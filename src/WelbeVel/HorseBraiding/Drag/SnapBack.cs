/*
 * Records Target's world position in Start and puts Target back there whenever the reaction fires;
 * Target must already be assigned, as BaseDrag does in Awake.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace WelbeVel.HorseBraiding.Drag
{
    public class SnapBack : BaseDragReaction
    {
        private Vector3 m_startPosition;

        void Start()
        {
            m_startPosition = Target.transform.position;
        }

        public override void DragReaction()
        {
            Target.transform.position = m_startPosition;
        }
    }
}
