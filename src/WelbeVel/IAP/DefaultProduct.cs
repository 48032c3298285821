namespace WelbeVel.IAP
{
    /// <summary>
    /// Base of the product types; a subclass grants its product in ProductPurchase.
    /// </summary>
    public abstract class DefaultProduct
    {
        public DefaultProduct()
        {

        }

        protected abstract void ProductPurchase();
    }
}
