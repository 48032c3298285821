/*
 * A shop entry for one unlockable item. It shows its price, opens the buy notification when bought
 * and hides itself once the linked UnlockItem is unlocked. OnEnable hides it at once if the item
 * is already owned, and otherwise leaves Hide subscribed to the unlock event so a later unlock
 * hides it too. Unlock performs the unlock on the item and then hides the entry.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class GameItem : BuyItemBase
{
    [HeaderAttribute("Game Item")]
    [SerializeField]
    private Text _price;
    
    [SerializeField]
    private Button _button;

    [SerializeField]
    private UnlockItem _item;
    
    [SerializeField]
    private BuyNotification _buyNotification;

    public void OnValidate()
    {
        // OnValidate also runs in the editor whenever an inspector value changes, so the label
        // tracks Price without entering play mode.
        if (_price != null)
        {
            _price.text = Price.ToString();
        }
    }
    
    void OnEnable()
    {
        if (_price != null)
        {
            _price.text = Price.ToString();    
        }

        if (_item.IsUnlocked())
        {
            // This raises the unlock event for every current subscriber, not just this entry,
            // before hiding.
            if (_item.ItemUnlocked != null)
            {
                _item.ItemUnlocked();
            }
            Hide();
        }
        
        // Removed again in OnDisable, or in OnDestroy when an unlocked item has already hidden
        // itself above.
        _item.ItemUnlocked += Hide;
    }

    void OnDisable()
    {
        _item.ItemUnlocked -= Hide;
    }

    void OnDestroy()
    {
        _item.ItemUnlocked -= Hide;
    }

    public void BuyItem()
    {
        // The notification is activated before it receives this item, so it is already active when
        // SetNotification runs.
        _buyNotification.gameObject.SetActive(true);
        _buyNotification.SetNotification(this);
    }

    public void Hide()
    {
        _button.interactable = false;
        gameObject.SetActive(false);
    }

    public override void Unlock()
    {
        _item.ItemUnlock();
        
        Hide();
    }

    [ContextMenu("Initialize")]
    public void Initialize()
    {
        if (_item == null)
        {
            // Expects the UnlockItem on the grandparent transform, and throws if this object has
            // no parent or grandparent.
            _item = transform.parent.parent.GetComponent<UnlockItem>();
        }

        if (_buyNotification == null)
        {
            // FindObjectOfType only returns an active instance.
            _buyNotification = FindObjectOfType<BuyNotification>();
        }
    }
}
