/*
 * Switches a fixed set of GameObjects on or off together, either to a given state or by flipping
 * each one.
 */
using UnityEngine;
using UnityEngine.UI;

public class HideShowItems : MonoBehaviour
{

    public GameObject[] objects;
    private Button m_button ;

    public void ActiveState()
    {
        foreach (GameObject obj in objects)
        {
            // Each object flips its own state, so a mix of shown and hidden objects stays mixed,
            // only inverted.
            obj.SetActive(!obj.activeSelf);
        }
    }

    public void Hide()
    {
        foreach(GameObject obj in objects)
        {
            obj.SetActive(false);
        }
    }

    public void Show()
    {
        foreach (GameObject obj in objects)
        {
            obj.SetActive(true);
        }
    }
    public void SetActiveState(bool state)
    {
        foreach (GameObject obj in objects)
        {
            obj.SetActive(state);
        }
    }
}
