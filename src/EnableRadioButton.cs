/*
 * Makes the assigned toggle interactable each time this object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnableRadioButton : MonoBehaviour {

    public Toggle _toggleButton;

    void OnEnable()
    {
        _toggleButton.interactable = true;
    }
}
