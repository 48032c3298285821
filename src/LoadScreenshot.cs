/*
 * Builds a gallery of saved screenshots. Start loads the game save, then a coroutine loads every
 * file in each subdirectory of the persistent data path, one at a time, as a sprite on a new copy
 * of _defaultImage under this object. Each tile's ID is its index in m_images. A tile's delete
 * request stores that index and shows _deleteNotification, and RemoveScreenshot then deletes the
 * file, drops and renumbers the entries and destroys the tile.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

public class LoadScreenshot : MonoBehaviour
{
    public GameObject _defaultImage;
    public GameObject _deleteNotification;
    [Header("Longer delay gives the user time to scroll and exit, but takes longer to load")]
    public float _waitTime;

    private List<ScreenshotImage> m_images;
    private int m_currentScreenshot;

    private string[] m_directories;

    private void Start()
    {
        m_images = new List<ScreenshotImage>();
        Persistance.LoadGame();

        StartCoroutine(LoadAll());
    }

    private void OnDisable()
    {
        if (m_images != null && m_images.Count != 0)
        {
            foreach (ScreenshotImage image in m_images)
            {
                image.DeleteScreenshot -= DeleteScreenshotEvent;
            }
        }
    }

    public void UnloadAssets()
    {
        Resources.UnloadUnusedAssets();
    }

    IEnumerator LoadAll()
    {
        // Only subdirectories are read, so the save files lying directly in the persistent data
        // path are never loaded as images.
        string[] directories = Directory.GetDirectories(Application.persistentDataPath);
        foreach (string path in directories)
        {

            string[] files = Directory.GetFiles(path);
            foreach (string file in files)
            {
                yield return StartCoroutine(LoadImage(file));
            }
        }

    }
    IEnumerator LoadImage(string path)
    {
        WWW www = new WWW("file://" + path);
        // Checks every _waitTime seconds until the request finishes.
        while (!www.isDone)
        {
            yield return new WaitForSeconds(_waitTime);
        }
        Rect rect = new Rect(0, 0, www.texture.width, www.texture.height);
        Sprite sprite = Sprite.Create(www.textureNonReadable, rect, new Vector2(0.5f, 0.5f));
        www.Dispose();

        GameObject newScreenshot = Instantiate(_defaultImage);
        newScreenshot.transform.SetParent(gameObject.transform);
        newScreenshot.transform.localScale = new Vector3(1, 1, 1);
        ScreenshotImage screenShotImage = newScreenshot.GetComponent<ScreenshotImage>();

        m_images.Add(screenShotImage);
        screenShotImage.Initialization(path, m_images.Count - 1);
        screenShotImage.DeleteScreenshot += DeleteScreenshotEvent;

        screenShotImage._image.sprite = sprite;
        UnloadAssets();
    }

    private void DeleteScreenshotEvent(int screenShotID)
    {
        m_currentScreenshot = screenShotID;
        _deleteNotification.SetActive(true);
    }

    public void RemoveScreenshot()
    {
        ScreenshotImage screenshotImage = m_images[m_currentScreenshot];

        File.Delete(screenshotImage.GetPath());
        // Removing by ID works because IDs are renumbered to list indexes after each removal. For
        // example, removing ID 1 from three tiles leaves IDs 0 and 1.
        m_images.RemoveAt(screenshotImage.ID);
        for (int i = 0; i < m_images.Count; i++)
        {
            m_images[i].ID = i;
        }

        Destroy(screenshotImage.gameObject);
    }
}
