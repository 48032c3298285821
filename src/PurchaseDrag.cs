/*
 * Enables the assigned BaseDrag when the purchasable item raises ItemUnlocked, listening only
 * while this component is enabled; UnlockState(false) disables it again.
 */
using UnityEngine;
using WelbeVel.HorseBraiding.Drag;

public class PurchaseDrag : BasePurchase
{
    public BaseDrag _disableTarget;

    void OnEnable()
    {
        _item.ItemUnlocked += Unlock;
    }

    void OnDisable()
    {
        _item.ItemUnlocked -= Unlock;
    }

    public void Unlock()
    {
        UnlockState(true);
    }

    public override void UnlockState(bool state)
    {
        _disableTarget.enabled = state;
    }
}
