/*
 * Completes when a 2D trigger contact involves an object tagged _targetTag, raising ActionEvent
 * with a progress built from 0, 1 and 1.
 */
using System;
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;

public class CollisionAction : EventAction
{
    public string _targetTag;

    private Progress m_progress;
    private bool m_activeState = true;
    public override bool ActiveState
    {
        get => m_activeState;
        set => m_activeState = value;
    }

    public override bool IsComplete => m_progress.Percentage >= 100;

    public override event Action<Progress> ActionEvent;

    /// <summary>
    /// Unity calls this only for 2D trigger contacts, so one of the two colliders must be a
    /// trigger.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (!ActiveState) return;

        if (col.gameObject.tag == _targetTag)
        {
            m_progress = new Progress(0, 1, 1) ;
            ActionEvent?.Invoke(m_progress);
        }
    }   
}
