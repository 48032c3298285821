using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

/// <summary>
/// This class would be placed on a button, to allow the player to choose new clothing
/// </summary>
public class GirlController : MonoBehaviour
{
    /// <summary>
    /// A button handler that changes the spawned girl's clothes and saves them.
    /// </summary>
    public GirlSpawn spawn;

    void Start()
    {
        girl = spawn.GetGirl();
    }
    
    /// <summary>
    /// Changes a piece of clothing to the given item in that clothing catagory
    /// </summary>
    public void ChangeClothes(int catagoryID, int itemID)
    {
        // Fetches the girl again if this runs before Start.
        if (girl == null)
        {
            girl = spawn.GetGirl();
        }

        // Throws if the category index is out of range.
        girl._catagories[catagoryID].ShowItem(itemID);
    }

    public void ChangeClothes(ClothesID ID)
    {
        ChangeClothes(ID.catagoryID, ID.itemID);
    }

    [Space] 
    public DestroyObject _destroy;
    public ReloadMainView _reload;
    
    /// <summary>
    /// Save the currently chosen pieces of clothes for this girl
    /// </summary>
    public void SaveGirl()
    {
        // Saves before the destroy and reload so both work from the new data.
        girl.Save();

        if (_destroy != null)
        {
            _destroy.DestroyThis();
        }

        if (_reload != null)
        {
            _reload.Reload();
        }
    }

    private SaveGirl girl;
	
    void OnEnable()
    {
        if (spawn != null)
        {
            spawn.OnNewGirlSpawned += OnNewGirlSpawned;
        }
    }

    void OnDisable()
    {
        if (spawn != null)
        {
            spawn.OnNewGirlSpawned -= OnNewGirlSpawned;
        }
    }

    /// <summary>
    /// Picks up the newly spawned girl so changes go to her.
    /// </summary>
    void OnNewGirlSpawned()
    {
        girl = spawn.GetGirl();
    }
}
