namespace WelbeVel.Billing
{
    /// <summary>
    /// A store product, known to the billing side by its product id.
    /// </summary>
    public interface IIAPItem
    {
        string ID { get; }
    }
}
