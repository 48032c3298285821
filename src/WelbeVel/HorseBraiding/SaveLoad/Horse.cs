/*
 * Concrete horse with a name and a decoration array. Loading and saving call the whole-game
 * Persistance methods, and renaming also renames the horse's folder under persistentDataPath.
 */
using System;
using System.IO;
using UnityEngine;

namespace WelbeVel.HorseBraiding.SaveLoad
{
    [Serializable]
    public class Horse : BaseHorse
    {
        public string _name = string.Empty;
        public IDecoration[] _decorations;

        public override void LoadHorse()
        {
            Persistance.LoadGame();
        }

        public override void SaveHorse()
        {
            Persistance.SaveGame();
        }

        public override string GetName()
        {
            return _name;
        }

        public override void SetName(string nameTag)
        {
            // Null, empty or unchanged names are ignored, which leaves both the name and the
            // folder as they are.
            if(nameTag == null || nameTag.Length == 0 || nameTag == _name)
            {
                return;
            }

            // Only an existing folder under a non-empty old name is moved, e.g. renaming Star to
            // Comet moves the folder named Star to one named Comet. Directory.Move throws if the
            // destination already exists, and the name is then not changed.
            if(_name.Length != 0 && Directory.Exists(Application.persistentDataPath + "/" + _name))
            {
                Debug.Log("Directory exists- " + Application.persistentDataPath + "/" + _name);
                Directory.Move(Application.persistentDataPath + "/" + _name, Application.persistentDataPath + "/" + nameTag);
                Debug.Log("Renamed to- " + Application.persistentDataPath + "/" + nameTag);
            }

            _name = nameTag;
        }

        public override void SetItems(IDecoration[] list)
        {
            _decorations = list;
        }

        public override IDecoration[] GetItems()
        {
            return _decorations;
        }
    }
}
