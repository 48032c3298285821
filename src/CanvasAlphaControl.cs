/*
 * Shows or hides a CanvasGroup passed in by the caller. Opening makes it fully opaque and
 * clickable, and closing makes it invisible and lets input pass through.
 */
using UnityEngine;

public class CanvasAlphaControl : MonoBehaviour
{
    public void Open( CanvasGroup canvas)
    {
        SwitchCanvasState(true, canvas);
    }

    public void Close( CanvasGroup canvas)
    {
        SwitchCanvasState(false, canvas);
    }

    private void SwitchCanvasState(bool state, CanvasGroup canvas)
    {
        canvas.alpha =  state ? 1 : 0;
        canvas.blocksRaycasts = state;
        canvas.interactable = state;
    }
}
