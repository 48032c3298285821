using UnityEngine;

using WelbeVel.Modules.PersistantData.Config;

namespace WelbeVel.Modules.IAP.Views
{
    /// <summary>
    /// Inherits purchase forwarding from BaseItemPurchasedMediator; AddCurrency is private and has
    /// no body.
    /// </summary>
    public class CurrencyHandlerMediator : BaseItemPurchasedMediator
    {
        public CurrencyHandlerMediator() : base()
        {
            
        }

        private void AddCurrency(int amount)
        {
            
        }
    }
}
