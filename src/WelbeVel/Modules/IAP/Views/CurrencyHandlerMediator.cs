using UnityEngine;

using WelbeVel.Modules.Common;
using WelbeVel.Modules.PersistantData.Config;

namespace WelbeVel.Modules.IAP.Views
{
    /// <summary>
    /// Inherits purchase forwarding from BaseItemPurchasedMediator; hands the view the currency
    /// packs and adds the currency the view grants to the player's ICurrency.
    /// </summary>
    public class CurrencyHandlerMediator : BaseItemPurchasedMediator
    {
        private CurrencyHandlerView _currencyView;

        [Inject] public ICurrency _currency { get; set; }

        public CurrencyHandlerMediator() : base()
        {
            
        }

        public override void OnRegister()
        {
            _currencyView = GetComponent<CurrencyHandlerView>();
            _currencyView.OnAddCurrency += AddCurrency;
            _currencyView.SetCurrencyPacks(Global.CurrencyPacks);

            base.OnRegister();
        }

        public override void OnRemove()
        {
            _currencyView.OnAddCurrency -= AddCurrency;

            base.OnRemove();
        }

        private void AddCurrency(int amount)
        {
            _currency.AddAmount(amount);
        }
    }
}
