/*
 * Base for shop entries with a lock overlay. CheckUnlock runs at Start and can be called again; it
 * shows _lock only while _item is locked and passes the unlocked state to the subclass's
 * UnlockState.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class BasePurchase : MonoBehaviour
{
    public GameObject _lock;
    public UnlockItem _item;

    private void Start()
    {
        CheckUnlock();
    }

    public void CheckUnlock()
    {
        if (!_item.IsUnlocked())
        {
            UnlockState(false);
            _lock.SetActive(true);
            return;
        }
        UnlockState(true);
        _lock.SetActive(false);
    }


    public bool IsOwned()
    {
        return _item.IsUnlocked();
    }

    public abstract void UnlockState(bool state);
}
