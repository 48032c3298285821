/*
 * Shop entry that fills its name and price labels from BuyItemBase. BuyItem opens _buyNotification
 * for this entry, and Unlock marks a non-consumable entry as bought and unlocks the UnlockItem.
 * Non-consumable entries also poll ownership every two seconds from Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopItem : BuyItemBase 
{
    [SerializeField]
    [Header("Shop Item")]
    private Text _name;
    [SerializeField]
    private Text _price;
    [SerializeField]
    private Button _button;
    [SerializeField]
    private GameObject _buyIcon;
    [SerializeField]
    private BuyNotification _buyNotification;
    [SerializeField]
    private bool _consumable;
    [SerializeField]
    private UnlockItem _item;

    private void OnValidate()
    {
        // Runs in the editor, so the labels follow inspector edits.
        _name.text = Name;
        _price.text = Price.ToString();
    }

    private void Start()
    {
        if(!_consumable)
        {
            // InvokeRepeating finds CheckUnlock by name, so the method must keep that name.
            InvokeRepeating("CheckUnlock", 0f, 2f);
        }
        if (_name != null && Name.Length > 0)
        {
            _name.text = Name;
        }
        if (_price != null )
        {
            _price.text = Price.ToString();
        }   
    }

    public void CheckUnlock()
    {
        // Only ever locks the entry; it never re-enables the button.
        if(_item.IsUnlocked())
        {
            _buyIcon.SetActive(true);
            _button.interactable = false;
        }
    }

    public void BuyItem()
    {
        _buyNotification.gameObject.SetActive(true);
        _buyNotification.SetNotification(this);
    }

    public override void Unlock()
    {
        if(!_consumable)
        {
            _buyIcon.SetActive(true);
            _button.interactable = false;
        }
        _item.ItemUnlock();
    }
}
