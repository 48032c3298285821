/*
 * Brings a tab to the front by moving the blocker and then the tab to the end of the sibling
 * order, leaving the tab drawn above the blocker.
 */
using UnityEngine;

public class HighlightTab : MonoBehaviour 
{
    public GameObject _blocker;
    public GameObject _startTab;

    private void Start()
    {
        if(_startTab != null)
        {
            SetTab(_startTab);
        }
    }

    public void SetTab(GameObject tab)
    {
        _blocker.transform.SetAsLastSibling();
        tab.transform.SetAsLastSibling();
    }
}
