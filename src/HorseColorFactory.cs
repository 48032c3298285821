/*
 * Turns a colour string into a Unity Color by prefixing '#' and parsing it as HTML hex, so
 * "FF0000" becomes "#FF0000", pure red. Instantiation stores a colour-code repository and an ID
 * factory, but LoadColor parses its argument directly without consulting them.
 */
using System;
using WelbeVel.Data.Entities;
using UnityEngine;

public static class HorseColorFactory
{
    static IColorCodeRepository _colorCodeRepository;
    static IColorIDFactory _colorIDFactory;

    public static void Instantiation(IColorCodeRepository colorCodeRepository,
                                     IColorIDFactory colorIDFactory)
    {
        _colorCodeRepository = colorCodeRepository;
        _colorIDFactory = colorIDFactory;
    }

    public static Color LoadColor(string colorSceneID)
    {
        if (colorSceneID == null)
        {
            throw new ArgumentNullException("colorSceneID: "+ colorSceneID);
        }

        return GetColor(colorSceneID);
    }

    static ColorCode GetColorCode(string colorID)
    {
        return _colorCodeRepository.Get(colorID);
    }

    static Color GetColor(string hexValue)
    {
        Color color = Color.white;

        // The out argument overwrites the white set above, so after a failed parse the returned
        // colour is whatever TryParseHtmlString wrote, not white.
        if (!ColorUtility.TryParseHtmlString("#" + hexValue, out color))
        {
            Debug.LogWarning("Could not parse the hex into a color " + hexValue);
        }

        return color;
    }
}
