/*
 * Destroys its own GameObject after waiting through three end-of-frame points, so removal happens
 * a few frames after DestroyThis is called.
 */
using System.Collections;
using UnityEngine;

public class DestroyObject : MonoBehaviour
{
    public void DestroyThis()
    {
        StartCoroutine(Dest());
    }

    private IEnumerator Dest()
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        Destroy(gameObject);
    }
}
