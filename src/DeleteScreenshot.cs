/*
 * Passes a UI delete request on to the linked ScreenshotImage.
 */
using UnityEngine;

public class DeleteScreenshot : MonoBehaviour
{
    public ScreenshotImage _screenShotImage;

    public void RemoveScreenshot()
    {
        _screenShotImage.RemoveScreenshot();
    }
}
