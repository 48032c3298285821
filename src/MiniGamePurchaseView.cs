/*
 * Dispatches the injected BuyMinigameSignal, which PurchaseButtonMediator answers by rechecking
 * its button.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class MiniGamePurchaseView : View
{

    [Inject]
    public BuyMinigameSignal _buyMinigameSignal { get; set; }

    public void UnlockMinigame()
    {
        _buyMinigameSignal.Dispatch();
    }
}
