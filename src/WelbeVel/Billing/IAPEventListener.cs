using System;
using System.Collections.Generic;
using UnityEngine;

namespace WelbeVel.Billing
{
    /// <summary>
    /// Buys through the app store and raises OnPurchaseComplete only when the store reports the
    /// purchase of a requested item as completed; an unpaid answer grants nothing.
    /// </summary>
    public class IAPEventListener : IIAPEventListener
    {
        private Dictionary<string, IIAPItem> _requested = new Dictionary<string, IIAPItem>();

        public event Action<PurchaseCompleteEvent> OnPurchaseComplete;

        public IAPEventListener()
        {
            AppStore.Instance.OnPurchaseCompleted += OnStorePurchaseCompleted;
            AppStore.Instance.OnPurchaseFailed += OnStorePurchaseFailed;
        }

        public void Purchase(IIAPItem iapItem)
        {
            // Kept until the store completes it: a refused answer may still be completed later.
            _requested[iapItem.ID] = iapItem;

            AppStore.Instance.Purchase(iapItem.ID);
        }

        private void OnStorePurchaseCompleted(string productID)
        {
            IIAPItem iapItem;

            if (!_requested.TryGetValue(productID, out iapItem))
            {
                return;
            }

            _requested.Remove(productID);

            Action<PurchaseCompleteEvent> handler = OnPurchaseComplete;

            if (handler != null)
            {
                handler(new PurchaseCompleteEvent(iapItem));
            }
        }

        private void OnStorePurchaseFailed(string productID, string reason)
        {
            Debug.Log("Purchase of " + productID + " not completed: " + reason);
        }
    }
}
