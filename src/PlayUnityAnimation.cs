/*
 * Finds a legacy Animation component on a chosen target, or on this object when none is set, and
 * plays or stops it. Awake copies the playAutomatically flag onto it, Start plays it when
 * play-on-start is ticked, and the protected virtual methods let subclasses trigger play and stop.
 * When no Animation is found, the play and stop methods do nothing.
 */
using UnityEngine;

public class PlayUnityAnimation : MonoBehaviour
{
    protected Animation _animation;
    
    [SerializeField]
    [Header("Target With an Animation On It")]
    protected GameObject _animationTarget;
    
    [SerializeField]
    [Header("Play Automatically")]
    protected bool _playAutomatically;

    [SerializeField] 
    [Header("Play on Start")]
    protected bool _playOnStart;
    
    protected virtual void Awake()
    {
        GameObject animationOwner = null;

        // if no target has been set, use the game object that this component
        // has been attached to
        if (_animationTarget != null)
        {
            animationOwner = _animationTarget;
        }

        if (_animationTarget == null)
        {
            animationOwner = gameObject;
        }

        // GetComponent only searches the owner itself, not its children.
        _animation = animationOwner.GetComponent<Animation>();
        if (_animation != null)
        {
            _animation.playAutomatically = _playAutomatically;
        }
    }

    protected virtual void Start()
    {
        if (_playOnStart)
        {
            PlayAnimation();
        }
    }

    protected virtual void PlayAnimation()
    {
        if (_animation != null)
        {
            _animation.Play();
        }
    }

    protected virtual void StopAnimation()
    {
        if (_animation != null)
        {
            // Rewind sets playback back to the start before Stop ends it.
            _animation.Rewind();
            _animation.Stop();
        }
    }
}
