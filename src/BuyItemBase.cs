/*
 * Holds an entry's inspector-set name, price and sprite behind read-only properties, and each
 * subclass supplies what Unlock does.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class BuyItemBase : MonoBehaviour
{
    [SerializeField]
    [Header("Buy Item Base")]
    private string m_name;
    [SerializeField]
    private int m_price;
    [SerializeField]
    private Sprite m_image;

    public string Name
    {
        get { return m_name; }
    }

    public Sprite Image
    {
        get { return m_image; }
    }

    public int Price
    {
        get { return m_price; }
    }

    public abstract void Unlock();
}
