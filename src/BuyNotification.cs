/*
 * Drives a purchase popup. SetNotification fills the optional image, name and price fields from an
 * item and remembers that item. BuyItem then either charges the store currency and unlocks the
 * item, or opens the not-enough-money popup. In both cases this popup closes itself.
 */
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Modules.Database.Views;

public class BuyNotification : MonoBehaviour 
{
    public Image _image;
    public Text _nameText;
    public Text _priceText;

    public ItemStoreView _itemStore;
    public GameObject _thankYouNotification;
    public GameObject _notEnoughMoneyNotification;

    private BuyItemBase m_currentItem;

    /// <summary>
    /// Must run before BuyItem, which reads the item stored here.
    /// </summary>
    public void SetNotification(BuyItemBase item)
    {
        m_currentItem = item;

        if(_image != null)
        {
            _image.sprite = m_currentItem.Image;
        }
        if(_nameText != null)
        {
            _nameText.text = m_currentItem.Name;
        }
        if (_priceText != null)
        {
            _priceText.text = m_currentItem.Price.ToString() + " Gold";
        }
    }

    public void BuyItem()
    {
        // A price equal to the balance is accepted, e.g. an item costing 50 with exactly 50 in the
        // wallet is bought and leaves 0.
        if (_itemStore._currency.Amount >= m_currentItem.Price)
        {
            _itemStore._currency.SubtractAmount(m_currentItem.Price);
            m_currentItem.Unlock();
            _thankYouNotification.SetActive(true);
            gameObject.SetActive(false);
        }
        else
        {
            _notEnoughMoneyNotification.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
