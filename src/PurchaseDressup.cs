/*
 * Makes the button interactable when ItemUnlocked fires while this component is enabled;
 * BasePurchase's Start check sets the starting state.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseDressup : BasePurchase
{
    public Button _button;

    private void OnEnable()
    {
        _item.ItemUnlocked += Unlock;
    }

    private void OnDisable()
    {
        _item.ItemUnlocked -= Unlock;
    }

    public void Unlock()
    {
        UnlockState(true);
    }

    public override void UnlockState(bool state)
    {
        _button.interactable = state;
    }
}
