/*
 * Mirrors this component's enabled state onto another object, turning it on when enabled and off
 * when disabled.
 */
using UnityEngine;

public class ActivateOnEnable : MonoBehaviour
{
    public GameObject _object;

    void OnEnable()
    {
        _object.SetActive(true);
    }

    void OnDisable()
    {
        _object.SetActive(false);
    }
}
