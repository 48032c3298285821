/*
 * A background that can be displayed when owned, or otherwise only while the current month lies
 * inside a set window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class TimedBackground : BaseBackground
{
    [SerializeField]
    public Date _startMonth;

    [SerializeField]
    public Date _endMonth;

    public override bool CanDisplay()
    {
        if (IsOwned)
        {
            return true;
        }

        var now = DateTime.Now;

        // Each enum value plus one is compared with DateTime.Month (1–12); e.g. values 0 and 2
        // allow months 1 and 2, because the end month is excluded. A start above the end matches
        // no month.
        if (now.Month >= (int) _startMonth + 1 && now.Month < (int)_endMonth + 1)
        {
            return true;
        }
        return false;
    }
}
