/*
 * Moves a target object back to the position it had at Start whenever a linked action reports
 * progress, and records that progress for IsComplete.
 */
using System;
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;

public class SnapAction : EventAction
{
    [SerializeField]
    private EventAction _activationAction;
    [SerializeField]
    private GameObject _snapTarget;

    private Vector3 m_startPosition;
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
    /// Editor menu helper that takes the activation action from this same GameObject.
    /// </summary>
    [ContextMenu("Initialize")]
    private void Initialize()
    {
        _activationAction = GetComponent<EventAction>();
    }

    private void Start()
    {
        // Start runs after OnEnable, so a snap arriving before it uses the zero vector.
        m_startPosition = _snapTarget.transform.position;
    }

    private void OnEnable()
    {
        _activationAction.ActionEvent += Snap;
    }

    private void OnDisable()
    {
        _activationAction.ActionEvent -= Snap;
    }


    private void Snap(Progress progress)
    {
        if (ActiveState) return;

        m_progress = progress;
        _snapTarget.transform.position = m_startPosition;
    }
}
