/*
 * Keeps a single character instance under a container. On Start it spawns the prefab whose index
 * is stored under the OwnedGirl preference, or 0 if that is unset. Each later SpawnGirl call
 * replaces the previous instance and notifies listeners.
 */
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

public class GirlSpawn : MonoBehaviour 
{
    public Transform container;
    public GameObject[] girlPrefabs;
    public GameObject spawnedGirl;
    private SaveGirl girl;

    public System.Action OnNewGirlSpawned;

    void Start () 
    {
        SpawnGirl(PlayerPrefs.GetInt("OwnedGirl", 0));
    }

    public SaveGirl GetGirl()
    {
        return girl;
    }

    public void SpawnGirl(int i)
    {
        if(spawnedGirl != null)
        {
            Destroy(spawnedGirl);
        }

        spawnedGirl = Instantiate(girlPrefabs[i]);
        spawnedGirl.transform.position = container.transform.position;
        spawnedGirl.transform.SetParent(container);
        // SetParent keeps the world scale, so the local scale is reset to 1 to match the
        // container.
        spawnedGirl.transform.localScale = new Vector3(1, 1, 1);
        girl = spawnedGirl.GetComponent<SaveGirl>();
        
        // Raised after girl is set, so listeners can call GetGirl for the new instance.
        OnNewGirlSpawned?.Invoke();
        Debug.Log("Girl Spawned : " + i);
    }
}
