/*
 * Receives Unity EventSystem drag callbacks and forwards begin, move and end to three optional
 * reaction components, each given this GameObject as Target in Awake. By default the begin
 * reaction fires only for the first drag: ending a drag clears m_active and nothing here sets it
 * back, while move and end reactions fire on every drag.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace WelbeVel.HorseBraiding.Drag
{
    public class BaseDrag : MonoBehaviour, IDragHandler,IBeginDragHandler,IEndDragHandler
    {
        public BaseDragReaction _startDragReaction;
        public BaseDragReaction _dragReaction;
        public BaseDragReaction _endDragReaction;
        public bool _deactivateBeginDragOnEnd = true;

        /// <summary>
        /// Gates only the begin reaction; OnDrag and OnEndDrag ignore it.
        /// </summary>
        private bool m_active = true;

        private void Awake()
        {
            if (_startDragReaction != null)
            {
                _startDragReaction.Target = this.gameObject;
            }

            if (_dragReaction != null)
            {
                _dragReaction.Target = this.gameObject;
            }

            if (_endDragReaction != null)
            {
                _endDragReaction.Target = this.gameObject;
            }
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (_startDragReaction != null && m_active)
            {
                _startDragReaction.DragReaction();
            }
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (_dragReaction != null)
            {
                _dragReaction.DragReaction();
            }
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            if (_endDragReaction != null)
            {
                _endDragReaction.DragReaction();
            }

            if (_deactivateBeginDragOnEnd)
            {
                // Cleared after the end reaction has run, so the first drag still gets all three
                // reactions.
                m_active = false;
            }
        }
    }
}
