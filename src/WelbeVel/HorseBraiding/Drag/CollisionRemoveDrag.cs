/*
 * Destroys the dragged Target when the reaction fires unless this object's trigger collider
 * currently overlaps _colliderTarget. Enter and exit events from any other collider are ignored,
 * and the flag starts false, so before any overlap the Target is destroyed.
 */
using UnityEngine;

namespace WelbeVel.HorseBraiding.Drag
{
    [RequireComponent(typeof(Collider2D))]
    public class CollisionRemoveDrag : BaseDragReaction
    {
        public bool _activateInCollider;
        public Collider2D _colliderTarget;
        private bool m_inCollider;

        void OnTriggerEnter2D(Collider2D other)
        {
            if (CheckCollision(other))
            {
                m_inCollider = true;
            }
        }

        void OnTriggerExit2D(Collider2D other)
        {
            if (CheckCollision(other))
            {
                m_inCollider = false;
            }
        }

        bool CheckCollision(Collider2D other)
        {
            if (other == _colliderTarget)
            {
                return true;
            }

            return false;
        }

        public override void DragReaction()
        {
            if (!m_inCollider)
            {
                Destroy(Target);
            }
        }
    }
}
