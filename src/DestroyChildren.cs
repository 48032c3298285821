/*
 * Destroys each direct child of this object when DestroyAll is called, and leaves the object
 * itself in place.
 */
using UnityEngine;

public class DestroyChildren : MonoBehaviour
{

    public void DestroyAll()
    {
        foreach (Transform child in this.gameObject.transform)
        {
            Object.Destroy(child.gameObject);
        }
    }
}
