/*
 * Applies the configured sprite to _target and destroys the dragged Target; if that sprite is
 * already shown the image is toggled instead, so two drops in a row hide it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace WelbeVel.HorseBraiding.Drag
{
    public class ReplaceImage : BaseDragReaction
    {
        public Image _target;
        public Sprite _sprite;

        public override void DragReaction()
        {
            if (_target.sprite == _sprite)
            {
                _target.enabled = !_target.enabled;
            }
            else
            {
                _target.enabled = true;
                _target.sprite = _sprite;
            }
            Destroy(Target);
        }
    }
}
