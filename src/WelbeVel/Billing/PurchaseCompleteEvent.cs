namespace WelbeVel.Billing
{
    /// <summary>
    /// Raised by IIAPEventListener.OnPurchaseComplete once the store reports a completed purchase.
    /// </summary>
    public class PurchaseCompleteEvent
    {
        private IIAPItem _iapItem;

        public PurchaseCompleteEvent(IIAPItem iapItem)
        {
            _iapItem = iapItem;
        }

        public IIAPItem IAPItem { get { return _iapItem; } }
    }
}
