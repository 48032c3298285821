/*
 * Passes an integer amount straight to the injected currency model, adding or subtracting it, so
 * injection must have happened before either call.
 */
using strange.extensions.mediation.impl;
using WelbeVel.Modules.PersistantData.Config;
using WelbeVel.Modules.PersistantData.Models;

public class AddCurrencyView : View
{
    [Inject] public ICurrency _currency { get; set; }

    public void AddCurrency(int amount)
    {
        _currency.AddAmount(amount);
    }

    public void RemoveCurrency( int amount)
    {
        _currency.SubtractAmount(amount);
    }
}
