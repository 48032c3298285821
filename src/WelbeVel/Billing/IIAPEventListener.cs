using System;

namespace WelbeVel.Billing
{
    /// <summary>
    /// Buys items through the app store and reports the purchases the store completes.
    /// </summary>
    public interface IIAPEventListener
    {
        event Action<PurchaseCompleteEvent> OnPurchaseComplete;

        void Purchase(IIAPItem iapItem);
    }
}
