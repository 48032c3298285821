/*
 * Makes the assigned DraggableTarget interactive when the purchasable item raises ItemUnlocked;
 * the handler is attached in OnEnable and detached in OnDisable, so a disabled component ignores
 * unlocks.
 */
using UnityEngine;
using Assets.PrinsesCastleStory.Scripts.Modules.MiniGames.Common;

public class PurchaseDraggable : BasePurchase
{
    public DraggableTarget _draggable;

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
        if (state)
        {
            _draggable.SetInteractive(true);
        }
        else
        {
            _draggable.SetInteractive(false);
        }
    }
}
