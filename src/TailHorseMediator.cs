/*
 * Connects the create-new-stable signal to TailHorseView. While the mediator is registered, each
 * signal makes the view move to the end of its siblings, and the listener is removed again in
 * OnRemove.
 */
using strange.extensions.mediation.impl;
using WelbeVel.HorseBraiding.SaveLoad;

public class TailHorseMediator : Mediator 
{
    [Inject]
    public CreateNewStableSignal _createNewStableSignal { get; set; }

    [Inject]
    public TailHorseView _view { get; set; }

    public override void OnRegister()
    {
        base.OnRegister();
        _createNewStableSignal.AddListener(_view.SetAsLastSibling);
    }

    public override void OnRemove()
    {
        base.OnRemove();
        _createNewStableSignal.RemoveListener(_view.SetAsLastSibling);
    }

}
