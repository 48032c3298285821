/*
 * Links an unlockable entry to a decoration ID. Ownership is read from Persistance's purchase
 * data, and unlocking adds the ID if missing, saves the purchase file and raises ItemUnlocked.
 */
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

public class DecorationItem : UnlockItem
{
    [SerializeField]
    private int _decorationID;

    public override bool IsUnlocked()
    {
        return Persistance.IsDecorationOwned(_decorationID);
    }

    public override void ItemUnlock()
    {
        if (!Persistance.IsDecorationOwned(_decorationID))
        {
            Persistance.AddDecoration(_decorationID);
        }
        Persistance.SavePurchase();
        if (ItemUnlocked != null)
        {
            ItemUnlocked.Invoke();
        }
    }
}
