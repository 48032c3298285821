/*
 * Keeps inspector links to a button and a purchased-state icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class OneBuyItem : MonoBehaviour
{
    [SerializeField]
    private Button _button;
    [SerializeField]
    private GameObject _boughtIcon;

    public void ItemPurchased()
    {

    }

}
