/*
 * Keeps this object shown if its item is unlocked. Otherwise it shows only while the local month
 * is at least _startMonth and below _endMonth; for example, months 3 to 5 match when those values
 * cast to 3 and 6.
 */
using UnityEngine;

public class TimedBackgroundItem : MonoBehaviour
{
    public Date _startMonth;
    public Date _endMonth;
    public UnlockItem _itemID;

    private void Start()
    {
        if (!_itemID.IsUnlocked())
        {
            System.DateTime localDate = System.DateTime.Now;
            if(localDate.Month >= (int)_startMonth && localDate.Month < (int)_endMonth)
            {
                gameObject.SetActive(true);
                return;
            }
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
    }
}
