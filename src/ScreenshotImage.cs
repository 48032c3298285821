/*
 * One gallery tile. It keeps its file path and an ID that LoadScreenshot uses as its list index,
 * and RemoveScreenshot raises DeleteScreenshot with that ID.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ScreenshotImage : MonoBehaviour
{
    public Action<int> DeleteScreenshot;
    public Image _image;

    private int m_ID;
    private string m_path;

    /// <summary>
    /// Settable so tiles can be renumbered after one is removed.
    /// </summary>
    public int ID
    {
        get
        {
            return m_ID;
        }
        set
        {
            m_ID = value;
        }
    }

    public void Initialization(string filePath, int ID)
    {
        m_path = filePath;
        m_ID = ID;
    }

    public string GetPath()
    {
        return m_path;
    }

    public void RemoveScreenshot()
    {
        if(DeleteScreenshot != null)
        {
            DeleteScreenshot.Invoke(m_ID);
        }
    }
}
