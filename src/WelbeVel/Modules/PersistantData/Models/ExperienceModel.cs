/*
 * Keeps the player's total experience, loaded through a PlayerPrefsSaveLoad at construction and
 * saved after each Add. The level is never saved; CalculateLevel derives it from the total on load
 * and on every add. GetXPForLastLevel and GetXPForNextLevel give the current level's bounds from
 * the same threshold array.
 */
using System;
using WelbeVel.Modules.Common;
using WelbeVel.Modules.Common.Config;
using WelbeVel.Modules.PersistantData.Config;

namespace WelbeVel.Modules.PersistantData.Models
{
    /// <summary>
    /// Experience saved under Global.ExperienceName. Every player starts at level 1, and each entry
    /// of Global.ExperienceArray is the experience the next level starts at, so the top level is
    /// the array's length plus one.
    /// </summary>
    public class ExperienceModel : IExperience
    {
        #region FIELDS

        public event Action OnLevelUp;
        public event Action<int> OnXpChanged;

        private BaseSaveLoad _saveLoad;
        private int _exp;
        private int _level;

        #endregion FIELDS

        #region CONSTRUCTORS

        public ExperienceModel()
        {
            _saveLoad = new PlayerPrefsSaveLoad();
            Load();
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        public string Name
        {
            get { return Global.ExperienceName; }
        }

        public int EXP
        {
            get { return _exp; }
        }

        public int Level
        {
            get { return _level; }
        }

        public int MaxLevel
        {
            get { return Global.ExperienceArray.Length + 1; }
        }

        #endregion PROPERTIES

        #region METHODS

        public void Add(int amount)
        {
            // The level before the add is kept so that OnLevelUp fires once, after OnXpChanged,
            // even when one add jumps several levels.
            int oldLevel = _level;

            _exp += amount;
            _level = CalculateLevel(_exp);
            Save();

            if (OnXpChanged != null)
            {
                OnXpChanged(_exp);
            }

            if (_level > oldLevel && OnLevelUp != null)
            {
                OnLevelUp();
            }
        }

        public int GetXPForLastLevel()
        {
            if (_level == 1)
            {
                return 0;
            }

            // Level n starts at entry n-2: with thresholds {100, 250}, level 3 returns 250 and
            // level 2 returns 100.
            return Global.ExperienceArray[_level - 2];
        }

        public int GetXPForNextLevel()
        {
            // At the top level there is no next threshold, so the current level's start is
            // returned and both bounds are equal.
            if (_level >= MaxLevel)
            {
                return GetXPForLastLevel();
            }

            return Global.ExperienceArray[_level - 1];
        }

        private int CalculateLevel(int exp)
        {
            int[] levels = Global.ExperienceArray;
            int level = 1;

            // Counts the thresholds reached, in order, and stops at the first one not reached.
            // With {100, 250}, 99 gives level 1, 100 gives level 2, and 300 gives level 3, the
            // top.
            while (level <= levels.Length && exp >= levels[level - 1])
            {
                level++;
            }

            return level;
        }

        private void Load()
        {
            _saveLoad.Load();
            // With no saved key, a player starts at 0 experience and so at level 1.
            _exp = _saveLoad.GetInt(Name, 0);
            _level = CalculateLevel(_exp);
        }

        private void Save()
        {
            _saveLoad.SetInt(Name, _exp);
            _saveLoad.Save();
        }

        #endregion METHODS
    }
}
