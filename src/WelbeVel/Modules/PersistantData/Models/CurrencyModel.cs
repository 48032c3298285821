/*
 * Holds the player's gold in memory. The saved value is read once, through a PlayerPrefsSaveLoad,
 * when the model is constructed. Every change goes through SetAmount, which stores the value,
 * saves it and then raises OnAmountChanged.
 */
using System;
using UnityEngine;
using WelbeVel.Modules.Common;
using WelbeVel.Modules.Common.Config;
using WelbeVel.Modules.PersistantData.Config;

namespace WelbeVel.Modules.PersistantData.Models
{
    /// <summary>
    /// Gold kept between Global.CurrencyMin and Global.CurrencyMax and saved under
    /// Global.CurrencyName; a new player starts at the minimum.
    /// </summary>
    public class CurrencyModel : ICurrency
    {
        #region FIELDS

        public event Action<int> OnAmountChanged;

        private BaseSaveLoad _saveLoad;
        private int _amount;

        #endregion FIELDS

        #region CONSTRUCTORS

        public CurrencyModel()
        {
            _saveLoad = new PlayerPrefsSaveLoad();
            Load();
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        public int Amount
        {
            get { return _amount; }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// Anything above the maximum is dropped.
        /// </summary>
        public void AddAmount(int amount)
        {
            // With a maximum of 100 and 90 held, adding 20 stores 100: the extra 10 is lost, and
            // OnAmountChanged still fires.
            SetAmount(Math.Min(_amount + amount, Global.CurrencyMax));
        }

        public void SubtractAmount(int amount)
        {
            // Landing exactly on the minimum is allowed. With a minimum of 0 and 30 held,
            // subtracting 30 stores 0, while subtracting 31 is refused with only a log line and no
            // event.
            if (_amount - amount < Global.CurrencyMin)
            {
                Debug.Log("Not enough " + Global.CurrencyName + " : " + _amount + " - " + amount);
                return;
            }

            SetAmount(_amount - amount);
        }

        private void SetAmount(int amount)
        {
            _amount = amount;
            // The save comes before the event, so a listener is told of a value that is already
            // written.
            Save();

            if (OnAmountChanged != null)
            {
                OnAmountChanged(_amount);
            }
        }

        private void Load()
        {
            _saveLoad.Load();
            int amount = _saveLoad.GetInt(Global.CurrencyName, Global.CurrencyMin);
            // A saved value outside the range is pulled back into it; for example, 150 with a
            // maximum of 100 loads as 100.
            _amount = Math.Max(Global.CurrencyMin, Math.Min(amount, Global.CurrencyMax));
        }

        private void Save()
        {
            _saveLoad.SetInt(Global.CurrencyName, _amount);
            _saveLoad.Save();
        }

        #endregion METHODS
    }
}
