using System.Collections;
using UnityEngine;

/// <summary>
/// Runs Progress from 0 to 1 over an animation time and lets the subclass apply it in
/// UpdateValues at every tick.
/// </summary>
public abstract class BaseAnimation : MonoBehaviour
{
    private Coroutine _animationRoutine;

    /// <summary>
    /// The lerp factor of the animation, 0 at the start and 1 at the end.
    /// </summary>
    protected float Progress { get; private set; }

    protected abstract void UpdateValues();

    /// <summary>
    /// A customUpdateTime of 0 updates every frame; otherwise the values update every
    /// customUpdateTime seconds. A running animation starts over.
    /// </summary>
    public virtual void StartAnimation(float animationTime, float customUpdateTime = 0)
    {
        StopRunningAnimation();
        _animationRoutine = StartCoroutine(Animate(animationTime, customUpdateTime));
    }

    public virtual void ResetAnimation()
    {
        StopRunningAnimation();
        Progress = 0f;
    }

    private void StopRunningAnimation()
    {
        if (_animationRoutine != null)
        {
            StopCoroutine(_animationRoutine);
            _animationRoutine = null;
        }
    }

    private IEnumerator Animate(float animationTime, float customUpdateTime)
    {
        float elapsed = 0f;

        while (elapsed < animationTime)
        {
            Progress = elapsed / animationTime;
            UpdateValues();

            if (customUpdateTime > 0)
            {
                yield return new WaitForSeconds(customUpdateTime);
                elapsed += customUpdateTime;
            }
            else
            {
                yield return null;
                elapsed += Time.deltaTime;
            }
        }

        Progress = 1f;
        UpdateValues();
        _animationRoutine = null;
    }
}
