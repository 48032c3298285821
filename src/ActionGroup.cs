/*
 * Combines the actions in _actionList into one action. Whenever any of them raises ActionEvent, it
 * counts how many are complete and raises its own ActionEvent with that count. Subscriptions exist
 * only while the component is enabled, because they are added in OnEnable and removed in
 * OnDisable.
 */
using System;
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;

public class ActionGroup : EventAction
{
    public EventAction[] _actionList;

    private Progress m_progress;
    private bool m_isActive = true;

    public override bool ActiveState
    {
        get => m_isActive;
        set => m_isActive = value;
    }

    public override bool IsComplete => m_progress.Percentage >= 100;

    public override event Action<Progress> ActionEvent;

    private void OnEnable()
    {
        foreach (EventAction action in _actionList)
        {
            action.ActionEvent += SubmitProgress;
        }
    }

    private void OnDisable()
    {
        foreach (EventAction action in _actionList)
        {
            action.ActionEvent -= SubmitProgress;
        }
    }

    private void SubmitProgress(Progress obj)
    {
        if (!ActiveState) return;

        int val = 0;
        foreach (EventAction action in _actionList)
        {
            if (action.IsComplete) val++;
        }

        // With four actions of which three are complete, the group raises a progress built from 0,
        // 4 and 3.
        m_progress = new Progress(0, _actionList.Length, val);

        ActionEvent?.Invoke(m_progress);
    }
}
