/*
 * Plays the inherited animation while the pointer is held on this object's collider. On release it
 * stops and rewinds the animation, and optionally zeroes the local rotation.
 */
using UnityEngine;

public class PlayUnityAnimationOnTouch : PlayUnityAnimation
{
    [SerializeField]
    [Header("Reset The Rotation of the object")]
    private bool _resetRotation = false;

    private void OnMouseDown()
    {
        PlayAnimation();
    }

    private void OnMouseUp()
    {
        StopAnimation();
        ResetState();
    }

    private void ResetState()
    {
        if (_resetRotation)
        {
            transform.localRotation = Quaternion.identity;
        }
    }
}
