using System.Collections.Generic;
using UnityEngine;

using WelbeVel.Billing;
using WelbeVel.Common.Utilities;
using WelbeVel.Modules.Core.Views;
using WelbeVel.Modules.PersistantData.Config;

namespace WelbeVel.Modules.IAP.Views
{ 
    /// <summary>
    /// Connects an item button's purchase request to the mediator and refreshes the view on
    /// register.
    /// </summary>
    public class IAPItemMediator : BaseMediator
    {
        private IAPItemView _view;
        public IAPItemMediator() : base() { }

        public override void PreRegister()
        {
            _view = base.GetComponent<IAPItemView>();
            // The view is looked up twice; both lookups return the same component.
            SetView(base.GetComponent<IAPItemView>());
        }

        protected override void Register()
        {
            _view.OnPurchaseIAP += OnPurchaseItem;
            base.Register();

            string id = _view.GetID();

            _view.UpdateView();
        }

        protected override void Remove()
        {
            _view.OnPurchaseIAP -= OnPurchaseItem;
            base.Remove();
        }

        private void OnPurchaseItem(string iapItemID)
        {
        }
    }
}
