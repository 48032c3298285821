/*
 * Moves this object under _targetObject once a linked activation action reports full progress.
 * Every progress it receives is recorded, so IsComplete follows the activation action.
 */
using System;
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;

public class ChangeParentAction : EventAction
{
    public EventAction _activationAction;
    public GameObject _targetObject;

    private Progress m_progress;
    private bool m_activeState = true;
    public override bool ActiveState
    {
        get => m_activeState;
        set => m_activeState = value;
    }

    public override bool IsComplete => m_progress.Percentage >= 100;

    public override event Action<Progress> ActionEvent;


    private void OnEnable()
    {
        _activationAction.ActionEvent += ChangeParent;
    }

    private void OnDisable()
    {
        _activationAction.ActionEvent -= ChangeParent;
    }

    private void ChangeParent(Progress progress)
    {
        m_progress = progress;

        // Lower progress is still stored above but leaves the parent unchanged.
        if (progress.Percentage >= 100)
            gameObject.transform.SetParent(_targetObject.transform);
    }
}
