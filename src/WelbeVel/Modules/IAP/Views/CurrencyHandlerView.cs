/*
 * Turns a purchased item ID into a reward by matching it against the currency packs its mediator
 * supplies. A matching ad-removal pack records the removal and hides the banner; any other match
 * raises OnAddCurrency with the pack's amount.
 */
using System;
using UnityEngine;

using WelbeVel.Modules.IAP.Config;

namespace WelbeVel.Modules.IAP.Views
{
    public class CurrencyHandlerView : BaseItemPurchasedView
    {
        public event Action<int> OnAddCurrency;

        private CurrencyPack[] _currencyPacks;

        public CurrencyHandlerView() : base()
        {

        }

        /// <summary>
        /// Every pack with a matching ID is applied, so duplicate ids grant more than once. An ID
        /// with no match does nothing, and a call before SetCurrencyPacks throws on the null array.
        /// </summary>
        internal override void OnPurchased(string purchaseID)
        {
            for (int i = 0; i < _currencyPacks.Length; i++)
            {
                CurrencyPack pack = _currencyPacks[i];

                if (pack.PackID != purchaseID)
                    continue;

                if (pack.IsRemoveAd)
                    RemoveAds();
                else
                    AddCurrency(pack.Amount);
            }
        }

        internal void SetCurrencyPacks(CurrencyPack[] collection)
        {
            _currencyPacks = collection;
        }

        public void AddCurrency(int amount)
        {
            Debug.Log("Add currency event " + amount + "\nThere should now be a confirmation message");

            Action<int> handler = OnAddCurrency;

            if(handler != null)
            {
                Debug.Log("Handler is not null");
                handler(amount);
            }
        }

        private void RemoveAds()
        {
            WelbeVelSystem.IsAdRemovalBought = true;
            AdsHandler.Instance.HideBannerAd();
        }
    }
}
