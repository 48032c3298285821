/*
 * Keeps the girl from the assigned spawner. When Reload is called, it waits 0.2 seconds, asks the
 * spawner for the girl again and tells that girl to load, so the load goes to whatever the spawner
 * returns at that moment.
 */
using System.Collections;
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

public class ReloadGirl : MonoBehaviour
{
    public GirlSpawn spawn;
    
    private SaveGirl girl;
    
    private void Start()
    {
        GetGirl();
    }

    public void Reload()
    {
        StartCoroutine(DelayedLoading(0.2f));
    }

    void GetGirl()
    {
        girl = spawn.GetGirl();
    }
    
    private IEnumerator DelayedLoading(float delay)
    {
        Debug.Log("DelayedLoading - before waiting");
        yield return new WaitForSeconds(delay);
        Debug.Log("DelayedLoading - after waiting");

        GetGirl();
        girl.Load();
    }
}
