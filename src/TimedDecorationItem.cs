/*
 * Uses the same month window as TimedBackgroundItem, but ownership is read straight from
 * Persistance by decoration ID. Owned decorations always show, and unowned ones show only from
 * _startMonth up to, but not including, _endMonth.
 */
using System;
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

public class TimedDecorationItem : MonoBehaviour
{
    public Date _startMonth;
    public Date _endMonth;
    public int _itemID;

    private void Start()
    {
        if(!Persistance.IsDecorationOwned(_itemID))
        {
            DateTime localDate = DateTime.Now;
            if (localDate.Month >= (int)_startMonth && localDate.Month < (int)_endMonth)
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
