/*
 * On each enable, looks up a color by ColourID through HorseColorFactory, logs it and applies it
 * to the Image on the same object; without an Image, the last step throws.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestColour : MonoBehaviour
{

    public string ColourID = "Body1";

    private Image _image;

    void OnEnable()
    {
        _image = GetComponent<Image>();

        var color = HorseColorFactory.LoadColor(ColourID);

        Debug.Log("Colour Loaded : " + color);

        _image.color = color;
    }
}
