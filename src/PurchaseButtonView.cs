/*
 * While _item is locked, it shows _lock and disables _button. Otherwise it hides the lock, enables
 * the button and raises ItemUnlocked, and it does this on every check that finds the item
 * unlocked.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class PurchaseButtonView : View
{
    public Button _button;
    public GameObject _lock;
    public UnlockItem _item;
    
    public void CheckUnlock()
    {
        if(!_item.IsUnlocked())
        {
            _lock.SetActive(true);
            _button.interactable = false;
            return;
        }

        
        _lock.SetActive(false);
        _button.interactable = true;
        if (_item.ItemUnlocked != null)
        {
            _item.ItemUnlocked.Invoke();
        }
    }
}
