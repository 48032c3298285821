/*
 * Runs the view's lock check on registration and again on every BuyMinigameSignal, and removes
 * that listener when the mediator is removed.
 */
using strange.extensions.mediation.impl;

public class PurchaseButtonMediator : Mediator
{
    [Inject]
    public PurchaseButtonView _view { get; set; }

    [Inject]
    public BuyMinigameSignal _buyMiniGameSignal { get; set; }

    public override void OnRegister()
    {
        base.OnRegister();
        _view.CheckUnlock();
        _buyMiniGameSignal.AddListener(_view.CheckUnlock);
    }

    public override void OnRemove()
    {
        base.OnRemove();
        _buyMiniGameSignal.RemoveListener(_view.CheckUnlock);
    }
}
