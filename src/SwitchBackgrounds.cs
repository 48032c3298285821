/*
 * Lets the player page through a ring of backgrounds. The current one's sprite goes into a shared
 * Image, which is greyed and locked when that background is not owned. Stepping deselects the old
 * background and runs its deactivate action, then moves the index with wraparound and skips any
 * background whose CanDisplay is false. Owned backgrounds get their activate action run. While
 * enabled, the class listens to every background's unlock event so that unlocking the current one
 * lifts the lock at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwitchBackgrounds : MonoBehaviour
{
    public Image _image;
    public Color _disabledColour;
    public GameObject _lock;

    public BaseBackground[] _backgrounds;

    private int m_currentIndex;
    private BaseBackground m_currentBackground;

    void OnEnable()
    {
        // m_currentIndex survives disable and enable, so paging resumes where it was; only the
        // reference is refreshed here, and the image is not redrawn.
        m_currentBackground = _backgrounds[m_currentIndex];

        // Every background's unlock event calls Unlock, which refreshes the current view only if
        // the current background is now owned.
        foreach (var background in _backgrounds)
        {
            background.Item.ItemUnlocked += Unlock;
        }
    }

    void OnDisable()
    {
        foreach (var background in _backgrounds)
        {
            background.Item.ItemUnlocked -= Unlock;
        }
    }

    public void NextBackground()
    {
        Step(1);
    }

    public void PreviousBackground()
    {
        Step(-1);
    }

    void Step(int i)
    {
        m_currentBackground.gameObject.SetActive(false);
        
        if (m_currentBackground.BackgroundSelected != null)
        {
            m_currentBackground.BackgroundSelected(false);
        }
        
        // At this point this entry is the same background as m_currentBackground.
        if (_backgrounds[m_currentIndex].Action != null)
        {
            _backgrounds[m_currentIndex].Action.DeActivateFunction();
        }

        m_currentIndex += i;

        // Wraps in both directions; e.g. with 3 backgrounds, +1 from index 2 gives 0 and -1 from
        // index 0 gives 2.
        if (m_currentIndex >= _backgrounds.Length)
        {
            m_currentIndex = 0;
        }

        if (m_currentIndex < 0)
        {
            m_currentIndex = _backgrounds.Length - 1;
        }

        m_currentBackground = _backgrounds[m_currentIndex];

        if (!_backgrounds[m_currentIndex].CanDisplay())
        {
            // The recursive call repeats the deactivate, deselect and action steps on the skipped
            // background before moving on in the same direction.
            Step(i);
            return;
        }

        _image.sprite = m_currentBackground.BackgroundSprite;
        m_currentBackground.gameObject.SetActive(true);

        if (m_currentBackground.IsOwned)
        {
            SetActiveState(true);
        }
        else
        {
            SetActiveState(false);
        }
    }

    public void SetActiveState(bool state)
    {
        if (state)
        {
            // Plain white leaves the sprite untinted.
            _image.color = new Color(1f, 1f, 1f);
            _lock.SetActive(false);

            if (m_currentBackground.Action != null)
            {
                m_currentBackground.Action.ActivateFunction();
            }
        }
        else
        {
            _image.color = _disabledColour;
            _lock.SetActive(true);
        }

        // BackgroundSelected(true) fires whether or not the background is owned, and only owned
        // backgrounds also run their activation action.
        if (m_currentBackground.BackgroundSelected != null)
        {
            m_currentBackground.BackgroundSelected(true);
        }
    }

    void Unlock()
    {
        if (m_currentBackground.IsOwned)
        {
            SetActiveState(true);
        }
    }
}
