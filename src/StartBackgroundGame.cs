/*
 * Hides one required object and an optional second one, and shows a third object through a
 * separate call; the optional one may be left unset.
 */
using UnityEngine;

public class StartBackgroundGame : MonoBehaviour
{
    public GameObject _hideObject;
    public GameObject _hideOther;
    public GameObject _showObject;

    public void HideObjects()
    {
        _hideObject.SetActive(false);
        if (_hideOther != null)
        {
            _hideOther.SetActive(false);
        }
    }

    public void ShowObject()
    {
        _showObject.SetActive(true);
    }
}
