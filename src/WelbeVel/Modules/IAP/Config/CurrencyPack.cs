/*
 * Serializable pack definition that pairs a pack id with either a currency amount or an ad-removal
 * flag. CurrencyHandlerView compares purchased ids against PackID to decide which of the two to
 * apply.
 */
using System;
using UnityEngine;

namespace WelbeVel.Modules.IAP.Config
{
    [System.Serializable]
    public class CurrencyPack
    {
        [SerializeField]
        [Header("The pack id, should match the iap id.")]
        private string _packID;

        [SerializeField]
        [Header("Amount of curreny to give.")]
        private int _amount;

        [SerializeField]
        [Header("Show Adverts?")]
        private bool _isRemoveAd;

        public string PackID { get { return _packID; } }
        public int Amount { get { return _amount; } }
        /// <summary>
        /// When true, a matching purchase removes ads instead of granting Amount.
        /// </summary>
        public bool IsRemoveAd { get { return _isRemoveAd; } }

        public void SetPackID(string packID)
        {
            _packID = packID;
        }

        public void SetAmount(int amount)
        {
            _amount = amount;
        }

    }
}
