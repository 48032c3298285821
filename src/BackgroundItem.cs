/*
 * Ties an unlockable entry to a background ID in Persistance. Ownership is read from the purchase
 * data, and unlocking adds the ID if missing, saves the purchase file and raises ItemUnlocked.
 */
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

public class BackgroundItem : UnlockItem
{
    [SerializeField]
    private int _backgroundID;

    public override bool IsUnlocked()
    {
        return Persistance.IsBackgroundOwned(_backgroundID);
    }

    public override void ItemUnlock()
    {
        if (!Persistance.IsBackgroundOwned(_backgroundID))
        {
            Persistance.AddBackground(_backgroundID);
        }
       Persistance.SavePurchase();
       if (ItemUnlocked != null)
        {
            ItemUnlocked.Invoke();
        }
    }
}
