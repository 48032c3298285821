/*
 * Saves a screenshot into a folder named after the current horse. It picks the first free
 * HorseN.png name, hides _hide's items, captures, waits two frames, raises OnComplete and shows
 * _show's items again.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using WelbeVel.HorseBraiding.SaveLoad;

public class Screenshot : MonoBehaviour
{
    public int _superScale = -5;

    public HideShowItems _hide;
    public HideShowItems _show;

    public UnityEvent OnComplete;

    IHorse m_horse;

    public void StartScreenshot()
    {
        StartCoroutine(TakeScreenshot());
    }

    public IEnumerator TakeScreenshot()
    {
        int i = 0;
        // Counts up from 0. With Horse0.png and Horse1.png present, i ends at 2.
        while (File.Exists(Application.persistentDataPath + "/" + Persistance.GetCurrentHorse().GetName() + "/Horse" + i + ".png"))
            i++;

        DirectoryInfo dirInfo = Directory.CreateDirectory(Application.persistentDataPath + "/" + Persistance.GetCurrentHorse().GetName());

        _hide.ActiveState();
        ScreenCapture.CaptureScreenshot("/" + Persistance.GetCurrentHorse().GetName() + "/Horse" + i + ".png", _superScale);
        // The capture happens at the end of the frame, so the hidden items stay hidden until after
        // it.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        if (OnComplete != null)
        {
            OnComplete.Invoke();
        }

        _show.ActiveState();
    }
}
