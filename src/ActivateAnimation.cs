/*
 * Starts the Animator frozen at speed zero, then shows and runs it on activation and hides and
 * freezes it again on deactivation.
 */
using UnityEngine;

public class ActivateAnimation : ActivationAction
{
    public Animator _animation;

    void Awake()
    {
        _animation.speed = 0;
    }

    public override void ActivateFunction()
    {
        _animation.gameObject.SetActive(true);
        _animation.speed = 1;
    }

    public override void DeActivateFunction()
    {
        _animation.gameObject.SetActive(false);
        _animation.speed = 0;
    }
}
