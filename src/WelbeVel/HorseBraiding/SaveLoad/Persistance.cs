/*
 * Static store for three binary save files in the persistent data path: game data (horses and
 * tokens), purchase data (owned backgrounds, decorations and mane games) and girl data. The static
 * constructor starts each as a new empty object, so queries work before any load. Each Load method
 * replaces its object only when its file exists and reports whether it did. Add methods change
 * memory only, until the matching Save writes it with BinaryFormatter. The current horse is held
 * only in memory.
 */
namespace WelbeVel.HorseBraiding.SaveLoad
{
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using UnityEngine;

    public static class Persistance
    {
        /// <summary>
        /// The save files sit directly in the persistent data path. LoadScreenshot reads only
        /// subdirectories, so these files are not taken for screenshots.
        /// </summary>
        private static string path = Application.persistentDataPath + "/SaveGame.sav";
        private static string purchasePath = Application.persistentDataPath + "/SaveGame.dat";
        private static string girlPath = Application.persistentDataPath + "/GirlSave.dat";

        private static BaseHorse m_currentHorse;
        private static GameData _gameData;
        private static PurchaseData _purchaseData;
        private static GirlData _girlData;

        static Persistance()
        {
            // The fields are null on entry, so each gets a fresh empty object here.
            if (_gameData == null)
                _gameData = new GameData();

            if (_purchaseData == null)
                _purchaseData = new PurchaseData();

            if (_girlData == null)
                _girlData = new GirlData();            
        }

        public static List<BaseHorse> HorseList => _gameData.HorseList;

        public static List<int> BackgroundList => _purchaseData.BackgroundIDs;

        public static void SaveGame()
        {
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();

            bf.Serialize(ms, _gameData);

            // WriteAllBytes replaces any earlier file in full.
            File.WriteAllBytes(path, ms.GetBuffer());
        }

        public static void SavePurchase()
        {
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();

            bf.Serialize(ms, _purchaseData);

            File.WriteAllBytes(purchasePath, ms.GetBuffer());
        }

        public static void SaveGirl(Girl girl)
        {
            // The girl is stored in memory before writing, so GetGirl returns it from then on.
            _girlData.SetGirl(girl);

            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();

            bf.Serialize(ms, _girlData);
            File.WriteAllBytes(girlPath, ms.GetBuffer());

        }

        public static bool LoadGame()
        {
            // With no file, the in-memory data is left as is and false is returned.
            if (File.Exists(path))
            {
                BinaryFormatter bf = new BinaryFormatter();
                using (FileStream fs = File.Open(path, FileMode.Open))
                {
                    // Replaces the whole object, so horses or tokens added before loading and not
                    // yet saved are dropped.
                    _gameData = (GameData)bf.Deserialize(fs);
                }

                return true;
            }

            return false;
        }

        public static bool LoadPurchases()
        {
            if (File.Exists(purchasePath))
            {
                BinaryFormatter bf = new BinaryFormatter();
                FileStream fs = File.Open(purchasePath, FileMode.Open);

                _purchaseData = (PurchaseData)bf.Deserialize(fs);
                fs.Close();

                return true;
            }

            return false;
        }

        public static bool LoadGirl()
        {
            if (File.Exists(girlPath))
            {
                BinaryFormatter bf = new BinaryFormatter();
                using (FileStream fs = File.Open(girlPath, FileMode.Open))
                {
                    _girlData = (GirlData)bf.Deserialize(fs);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the files are deleted. The data in memory stays until it is reloaded or replaced,
        /// and a later Save writes it back.
        /// </summary>
        public static void DeleteSave()
        {
            if (File.Exists(path))
                File.Delete(path);
            if (File.Exists(purchasePath))
                File.Delete(purchasePath);
            if (File.Exists(girlPath))
                File.Delete(girlPath);
        }

        public static void AddTokens(int tokens)
        {
            _gameData.AddTokens(tokens);
        }

        /// <summary>
        /// Passes back GameData's own success flag.
        /// </summary>
        public static bool RemoveTokens(int tokens)
        {
            return _gameData.RemoveTokens(tokens);
        }

        public static int GetTokens()
        {
            return _gameData.GetTokens();
        }

        public static void AddHorse(BaseHorse horse)
        {
            // Add methods recreate a missing data object before adding; the query methods do not.
            if (_gameData == null)
            {
                _gameData = new GameData();
            }

            _gameData.AddHorse(horse);
        }

        public static void AddBackground(int background)
        {
            if (_purchaseData == null)
            {
                _purchaseData = new PurchaseData();
            }

            _purchaseData.AddBackground(background);
        }

        public static bool IsBackgroundOwned(int background)
        {
            return _purchaseData.IsBackgroundOwned(background);
        }

        public static void AddDecoration(int itemID)
        {
            if (_purchaseData == null)
            {
                _purchaseData = new PurchaseData();
            }

            _purchaseData.AddDecoration(itemID);
        }

        public static bool IsDecorationOwned(int decoration)
        {
            return _purchaseData.IsDecorationOwned(decoration);
        }

        /// <summary>
        /// Read by Screenshot for its folder name; it is null until first set.
        /// </summary>
        public static void SetCurrentHorse(BaseHorse horse)
        {
            m_currentHorse = horse;
        }

        public static void AddManeGame(int itemID)
        {
            if (_purchaseData == null)
            {
                _purchaseData = new PurchaseData();
            }

            // MinigameItem stores its minigame IDs here.
            _purchaseData.AddManeGame(itemID);
        }

        public static bool IsManeGameOwned(int itemID)
        {
            return _purchaseData.IsManeGameOwned(itemID);
        }

        public static BaseHorse GetCurrentHorse()
        {
            return m_currentHorse;
        }

        public static Girl GetGirl()
        {
            return _girlData.GetGirl();
        }
    }
}
