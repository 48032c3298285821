/*
 * Links a BaseBackground to the BasePurchase lock check that runs on Start.
 */
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Modules.Database.Views;

public class PurchaseBackground : BasePurchase
{
    public BaseBackground _background;

    public override void UnlockState(bool state)
    {
        if (state)
        {

        }
    }
}
