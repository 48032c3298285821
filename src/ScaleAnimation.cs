/*
 * Scales this object from its Awake-time scale toward a target scale, using the Progress value
 * that BaseAnimation supplies whenever it calls UpdateValues. Starting or resetting first snaps
 * the scale back to the Awake-time scale, so each run begins from the same size.
 */
using UnityEngine;

public class ScaleAnimation : BaseAnimation
{
    private Transform _transform;
    private Vector3 _defaultScale = Vector3.zero;
    
    [HeaderAttribute("The target scale")]
    [SerializeField]
    private Vector3 _targetScale = Vector3.zero;

    private void Awake()
    {
        _transform = GetComponent<Transform>();
        if (_transform != null)
        {
            _defaultScale = _transform.localScale;
        }
    }

    protected override void UpdateValues()
    {
        if (_transform != null)
        {
            // Vector3.Lerp clamps progress to 0..1; e.g. a default of (1,1,1), a target of (2,2,2)
            // and progress 0.5 give (1.5,1.5,1.5).
            _transform.localScale = Vector3.Lerp(_defaultScale, _targetScale, Progress);
        }
    }
    
    public override void StartAnimation(float animationTime, float customUpdateTime = 0)
    {
        // The snap back happens before the base class starts timing.
        ResetToDefault(); 
        
        base.StartAnimation(animationTime, customUpdateTime);
    }

    public override void ResetAnimation()
    {
        // The base reset runs first, and then the scale is restored.
        base.ResetAnimation();
        ResetToDefault();
    }

    private void ResetToDefault()
    {
        if (_transform == null)
        {
            _transform = GetComponent<Transform>();
        }
        
        if (_transform != null)
        {
            // Reset to original Scale
            _transform.localScale = _defaultScale; 
        }
    }
}
