/*
 * Unlockable entry for a minigame ID held in Persistance as a mane game. Start raises ItemUnlocked
 * at once when the item is already owned. Unlocking adds the ID if missing, saves purchases,
 * dispatches the purchase signal through _purchaseView and raises ItemUnlocked.
 */
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;
using WelbeVel.Modules.Database.Views;

public class MinigameItem : UnlockItem
{
    public MiniGamePurchaseView _purchaseView;
    public int _minigameID;

    private void Start()
    {
        if(IsUnlocked())
        {
            if(ItemUnlocked != null)
            {
                ItemUnlocked.Invoke();
            }
        }
    }

    public override bool IsUnlocked()
    {
        return Persistance.IsManeGameOwned(_minigameID);
    }

    public override void ItemUnlock()
    {
        if (!Persistance.IsManeGameOwned(_minigameID))
        {
            Persistance.AddManeGame(_minigameID);
        }
        Persistance.SavePurchase();
        _purchaseView.UnlockMinigame();
        if (ItemUnlocked != null)
        {
            ItemUnlocked.Invoke();
        }
    }
}
