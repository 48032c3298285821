using UnityEngine;

public class BackgroundActivation : MonoBehaviour
{
    public BaseBackground _background;

    private void Start()
    {
        gameObject.SetActive(false);
    }

    private void Awake()
    {
        _background.BackgroundSelected += SetState;
    }

    /// <summary>
    /// Subscribed once in Awake and unsubscribed on destroy, not disable, so the hidden object
    /// still hears selection.
    /// </summary>
    private void OnDestroy()
    {
        _background.BackgroundSelected -= SetState;
    }

    public void SetState(bool state)
    {
        gameObject.SetActive(state);
    }
}
