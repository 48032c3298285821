/*
 * Exposes the mane's serialized Image array itself, not a copy.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mane : MonoBehaviour 
{
    [SerializeField]
    private Image[] _maneImages;

    public Image[] GetManeImages()
    {
        return _maneImages;
    }
}
