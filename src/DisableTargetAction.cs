/*
 * Mirrors another action's progress onto a BaseTarget. Above half progress the target is disabled,
 * and otherwise it is enabled again. It never raises its own ActionEvent, and IsComplete reflects
 * the last progress it accepted.
 */
using System;
using Assets.PrinsesCastleStory.Scripts.Modules.MiniGames.Common;
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;

public class DisableTargetAction : EventAction
{
    //Will disable the target when progress of activation action is above 50%
    public EventAction _activationAction;
    public BaseTarget _target;

    private Progress m_progress;
    /// <summary>
    /// Starts inactive, so incoming progress is ignored until something sets ActiveState to true.
    /// </summary>
    private bool m_activeState = false;
    public override bool ActiveState
    {
        get => m_activeState;
        set => m_activeState = value;
    }

    public override bool IsComplete => m_progress.Percentage >= 100;

    public override event Action<Progress> ActionEvent;

    private void OnEnable()
    {
        _activationAction.ActionEvent += DisableTarget;
    }

    private void OnDisable()
    {
        _activationAction.ActionEvent -= DisableTarget;
    }


    private void DisableTarget(Progress progress)
    {
        if (!ActiveState) return;

        m_progress = progress;

        // At exactly 50 the target stays enabled, while at 51 it is disabled.
        if (progress.Percentage > 50)
        {
            _target.SetEnabledState(false);
        }
        else
        {
            _target.SetEnabledState(true);
        }
    }
}
