/*
 * On Awake, loads the saved game and the purchases. When either load fails, it seeds that part
 * with defaults (preset horses or default background IDs) and saves it at once.
 */
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

public class AutoLoadData : MonoBehaviour 
{
    public Horse[] _newGamePreset;
    public int[] _defaultBackgroundIDs;

    private void Awake()
    {
        if (!Persistance.LoadGame())
        {
            Debug.Log("Load failed- creating new game");
            foreach(Horse horse in _newGamePreset)
            {
                Persistance.AddHorse(horse);
            }

            // Saving right after seeding lets the next launch load these horses instead of seeding
            // again.
            Persistance.SaveGame();
        }

        if (!Persistance.LoadPurchases())
        {
            Debug.Log("Purchase Load failed");
            foreach (int id in _defaultBackgroundIDs)
            {
                Persistance.AddBackground(id);
            }
            Persistance.SavePurchase();
        }
    }
}
