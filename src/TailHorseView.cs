/*
 * On each call, waits for the next fixed update and then moves this object to the end of its
 * parent's children; the horse argument is unused.
 */
using System.Collections;
using UnityEngine;
using strange.extensions.mediation.impl;
using WelbeVel.HorseBraiding.SaveLoad;

public class TailHorseView : View 
{
    public void SetAsLastSibling(BaseHorse horse)
    {
        StartCoroutine(Wait());
    }

    public IEnumerator Wait()
    {
        yield return new WaitForFixedUpdate();
        gameObject.transform.SetAsLastSibling();  
    }
}
