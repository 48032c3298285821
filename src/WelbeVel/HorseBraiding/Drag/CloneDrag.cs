/*
 * On each reaction leaves a copy of Target at its old place in the hierarchy and moves Target
 * itself into the container, so the copy stays behind while Target is dragged on.
 */
using UnityEngine;

namespace WelbeVel.HorseBraiding.Drag
{
    public class CloneDrag : BaseDragReaction
    {
        public GameObject _container;

        void Start()
        {
            // Without a container Target stays under its own parent.
            if (_container == null)
            {
                _container = Target.transform.parent.gameObject;
            }
        }

        public override void DragReaction()
        {
            // The clone takes the parent Target had before the move, with Target's world position,
            // rotation and scale.
            GameObject cloneObj = Instantiate(Target);
            cloneObj.transform.SetParent(Target.transform.parent);
            Target.transform.SetParent(_container.transform);
            cloneObj.transform.position = Target.transform.position;
            cloneObj.transform.rotation = Target.transform.rotation;
            cloneObj.transform.localScale = Target.transform.localScale;
            Target.transform.localPosition = new Vector3(Target.transform.position.x, Target.transform.position.y, 0f);
        }
    }
}
