/*
 * Advances an Animator in response to directional touch swipes, as one link in a chain of
 * EventActions. While enabled, a first touch moving within _errorBuffer degrees of
 * _desiredDirection adds _strength to the speed, disables this step and its image, and activates
 * _nextObject. Each physics step, the speed is multiplied by _friction and layer 0's normalized
 * time is raised through ActionEvent. Once that value equals 1, the component stops for good.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Modules.Objectives.Config;

public class SwipeProgression : EventAction
{
    public override event Action<Progress> ActionEvent;

    [SerializeField]
    private EventAction _nextObject;
    [SerializeField]
    private Vector2 _desiredDirection;
    [SerializeField]
    private float _errorBuffer;
    [SerializeField]
    private Animator _animator;
    [SerializeField]
    private float _strength;
    [SerializeField]
    private float _friction;
    [SerializeField]
    private bool _startEnabled;
    [SerializeField]
    private Image image;

    private bool m_isEnabled;
    private bool m_nextState;
    private bool m_isComplete;
    private float m_desiredAngle;
    private Progress m_progress;

    /// <summary>
    /// Setting true only queues enabling, which FixedUpdate applies once no finger touches the
    /// screen, so the swipe that activated this step cannot also count here. Setting false cancels
    /// a queued enable but leaves m_isEnabled as it is.
    /// </summary>
    public override bool ActiveState {
        get
        {
            return m_isEnabled;
        }
        set
        {
            image.enabled = value;
            m_nextState = value;
        }
    }

    public override bool IsComplete
    {
        get
        {
            return m_progress.Percentage >= 100;
        }
    }

    private void Start()
    {
        // Atan2(x, y) gives degrees clockwise from up: (0,1) is 0, (1,0) is 90 and (-1,0) is -90.
        m_desiredAngle = Mathf.Atan2(_desiredDirection.x, _desiredDirection.y) * Mathf.Rad2Deg;
        m_isEnabled = _startEnabled;
        m_progress = new Progress(0, 1, 0);
        _animator.speed = 0;
        if (!m_isEnabled)
        {
            image.enabled = false;
        }
        Debug.Log("Start: m_isEnabled = " + m_isEnabled);
    }

    private void FixedUpdate()
    {
        if (m_isComplete)
        {
            return;
        }

        SwipeCheck();

        if (Input.touchCount == 0 && m_nextState)
        {
            m_isEnabled = true;
            m_nextState = false;
        }
    }

    public void SwipeCheck()
    {
        if (m_isEnabled && Input.touchCount > 0)
        {
            Vector2 _directionVector = Input.GetTouch(0).deltaPosition;
            float deltaAngle = Mathf.Atan2(_directionVector.x, _directionVector.y) * Mathf.Rad2Deg;

            // A finger held still has no direction and is no swipe.
            if (_directionVector != Vector2.zero && deltaAngle < m_desiredAngle + _errorBuffer && deltaAngle > m_desiredAngle - _errorBuffer)
            {
                _animator.speed += _strength;
                m_isEnabled = false;
                image.enabled = false;
                Debug.Log("Disable: " + m_isEnabled);
                _nextObject.ActiveState = true;
            }
        }

        // For example, speed 2 with friction 0.9 becomes 1.8 after one step.
        _animator.speed *= _friction;
        AnimatorStateInfo stateInfo = _animator.GetCurrentAnimatorStateInfo(0);
        m_progress.Value = stateInfo.normalizedTime;

        if (m_progress.Value == 1)
        {
            m_isComplete = true;
            _animator.speed = 0;
            image.enabled = false;
        }

        if (ActionEvent != null)
        {
            ActionEvent.Invoke(m_progress);
        }
    }
}
