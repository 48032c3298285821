/*
 * Saves and restores a character's chosen item for each category through Persistance. Start begins
 * from the preset girl and then loads. With no save, the preset is stored and each category shows
 * its item. Otherwise, the saved girl is read and each category shows the item stored for its ID.
 * Save first has each category store its state and copies it into the girl, then persists her.
 */
using System.Collections.Generic;
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

public class SaveGirl : MonoBehaviour 
{
    public List<Catagory> _catagories;
    public Girl _startGirl;

    private Girl _girl;

    private void Start() 
    {
        _girl = _startGirl;
        Load();
    }

    public void Save()
    {
        foreach (Catagory catagory in _catagories)
        {
            catagory.SaveState();
            _girl.SetCatagoryItem(catagory.GetCatagory());
        }

        Persistance.SaveGirl(_girl);
    }

    public void Load()
    {
        Debug.Log("Save Girl - Load");
        if (!Persistance.LoadGirl())
        {
            //No save file has been found, load startGirl below:
            _girl = _startGirl;
            Persistance.SaveGirl(_girl);

            foreach(Catagory catagory in _catagories)
            {
                catagory.ShowItemUnconditional(_girl.GetCatagory(catagory.ID).item);
            }
        }
        else
        {
            _girl = Persistance.GetGirl();
            Debug.Log("SaveGirl Load - " + _girl);
            foreach (Catagory catagory in _catagories)
            {
                _girl.SetCatagoryItem(_girl.GetCatagory(catagory.ID));
                catagory.ShowItemUnconditional(_girl.GetCatagory(catagory.ID).item);
            }    
        }
    } 
}
