/*
 * Moves Target to the mouse each time it fires, converting the screen position with Camera.main;
 * with _inFront set it first becomes the last sibling, so UI draws it above the others.
 */
using UnityEngine;

namespace WelbeVel.HorseBraiding.Drag
{
    public class PositionShiftDrag : BaseDragReaction
    {
        public bool _inFront = true;

        public override void DragReaction()
        {
            if (_inFront)
            {
                Target.transform.SetAsLastSibling();
            }

            Target.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
            Target.transform.localPosition = new Vector3(Target.transform.localPosition.x, Target.transform.localPosition.y, 0f);
        }
    }
}
