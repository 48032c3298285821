/*
 * Drives an Animator forward in decaying bursts. Each ActionEvent from _activationEvent adds
 * _strength to the animator speed and activates the component. Every physics step, FixedUpdate
 * multiplies the speed by _friction, and once the speed drops below 0.01 it sets it to 0 and
 * deactivates. While active, it copies layer 0's normalized time into a Progress and raises its
 * own ActionEvent with it. OnEnable resets speed and progress and subscribes, and OnDisable
 * unsubscribes.
 */
using System;
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;

public class ActionAnimSpeed : EventAction
{
    public override event Action<Progress> ActionEvent;

    [SerializeField]
    private float _strength = 1f;
    [SerializeField]
    private EventAction _activationEvent;
    [SerializeField]
    private Animator _animator;
    [SerializeField]
    private float _friction;

    private bool m_isEnabled;
    private Progress m_progress;

    public override bool ActiveState
    {
        get
        {
            return m_isEnabled;
        }

        set
        {
            m_isEnabled = value;
        }
    }

    public override bool IsComplete
    {
        get
        {
            return m_progress.Percentage >= 100;
        }
    }

    private void OnValidate()
    {
        // Friction is kept within 0 to 1 so each step shrinks the speed. For example, speed 1 with
        // friction 0.5 falls to 0.0078 on the seventh step and stops.
        _friction = Mathf.Clamp(_friction, 0, 1);
    }

    private void OnEnable()
    {
        _animator.speed = 0f;
        ActiveState = false;
        m_progress = new Progress(0, 1, 0);
        _activationEvent.ActionEvent += AddSpeed;
    }

    private void OnDisable()
    {
        _activationEvent.ActionEvent -= AddSpeed;
    }

    private void FixedUpdate()
    {
        if (ActiveState == true)
        {
            _animator.speed *= _friction;
            if (_animator.speed < 0.01)
            {
                _animator.speed = 0f;
                ActiveState = false;
            }
            AnimatorStateInfo stateInfo = _animator.GetCurrentAnimatorStateInfo(0);
            m_progress.Value = stateInfo.normalizedTime;

            if (ActionEvent != null)
            {
                ActionEvent.Invoke(m_progress);
            }

        }
    }

    private void AddSpeed(Progress progress)
    {
        Debug.Log("Animation play");
        _animator.speed += _strength;
        ActiveState = true;
    }
}
