/*
 * Unlocking creates a Horse with _horseID, adds it to Persistance and to the item store view, then
 * writes the game save.
 */
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;
using WelbeVel.Modules.Database.Views;

public class HorseItem : UnlockItem
{
    public int _horseID;
    public ItemStoreView _itemStore;

    public override void ItemUnlock()
    {   
        Horse horseInfo = new Horse();
        horseInfo.SetID(_horseID);
        
        Persistance.AddHorse(horseInfo);
        _itemStore.AddHorse(horseInfo);
        
        Persistance.SaveGame();
    }

    /// <summary>
    /// Always returns false, so this item never shows as owned.
    /// </summary>
    public override bool IsUnlocked()
    {
        return false;
    }
}
