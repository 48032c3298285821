/*
 * Holds one selectable background: its sprite, an optional activation action and the unlock item
 * that decides ownership. SwitchBackgrounds reads these, raises BackgroundSelected and asks
 * CanDisplay, which this base always allows and subclasses may restrict.
 */
using UnityEngine;

public class BaseBackground : MonoBehaviour
{
    [SerializeField]
    private Sprite m_bgSprite;
    
    [SerializeField]
    private ActivationAction _action;

    [SerializeField]
    private UnlockItem _item;
    
    public System.Action<bool> BackgroundSelected;

    public Sprite BackgroundSprite
    {
        get { return m_bgSprite; }
        set { m_bgSprite = value; }
    }

    public ActivationAction Action
    {
        get { return _action; }
        set { _action = value; }
    }

    public UnlockItem Item
    {
        get { return _item; }
    }

    public bool IsOwned
    {
        get { return _item.IsUnlocked(); }
    }

    public virtual bool CanDisplay()
    {
        return true;
    }

    /// <summary>
    /// Editor context-menu helper that fills both references from components on this same object,
    /// overwriting whatever was set.
    /// </summary>
    [ContextMenu("Initialize")]
    public void Initialize()
    {
        _item = GetComponent<UnlockItem>();
        _action = GetComponent<ActivationAction>();
    }
}
