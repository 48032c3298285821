/*
 * Base for buyable items: an ownership check, an unlock action and an ItemUnlocked callback that
 * listeners subscribe to.
 */
using System;
using UnityEngine;

public abstract class UnlockItem : MonoBehaviour
{
    public Action ItemUnlocked;
    public abstract bool IsUnlocked();
    public abstract void ItemUnlock();
}
