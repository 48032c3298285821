/*
 * Fills the stable from saved horses. On registration, after each SubmitResultSignal and on each
 * ReloadMainMenuSignal, it dispatches CreateNewStableSignal once per horse in
 * Persistance.HorseList. ReloadGirlSignal reloads the view's girl, and OnRemove drops all three
 * listeners.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;
using WelbeVel.Modules.Database.Views;
using WelbeVel.Modules.MiniGames.Config;

public class StableControlMediator : Mediator
{
    [Inject]
    public CreateNewStableSignal _createNewStableSignal { get; set; }

    [Inject]
    public SubmitResultSignal _submitResultSignal { get; set; }

    [Inject]
    public ReloadMainMenuSignal _reloadMainMenuSignal { get; set; }

    [Inject]
    public ReloadGirlSignal _reloadGirlSignal { get; set; }

    [Inject]
    public StableControlView _view { get; set; }

    public override void OnRegister()
    {
        base.OnRegister();
        InitHorses();
        _submitResultSignal.AddListener(InitHorses);
        _reloadMainMenuSignal.AddListener(Reload);
        _reloadGirlSignal.AddListener(ReloadGirl);
    }

    public override void OnRemove()
    {
        base.OnRemove();
        _submitResultSignal.RemoveListener(InitHorses);
        _reloadMainMenuSignal.RemoveListener(Reload);
        _reloadGirlSignal.RemoveListener(ReloadGirl);
    }

    public void InitHorses()
    {
        // The loop casts each BaseHorse to Horse, so every list entry must be a Horse.
        foreach(Horse horse in Persistance.HorseList)
        {
            _createNewStableSignal.Dispatch(horse);
        }
    }

    /// <summary>
    /// Matches the Result parameter of SubmitResultSignal; the result itself is ignored.
    /// </summary>
    public void InitHorses(Result result)
    {
        InitHorses();
    }

    public void Reload()
    {
        InitHorses();
    }

    private void ReloadGirl()
    {
        _view._girl.Reload();
        Debug.Log("StableControllerMediator - Reload Girl");
    }
}
