/*
 * Connects an IAPItemView's purchase request to the injected IIAPEventListener. When the view
 * raises OnPurchaseIAP with its configured id, the mediator wraps that id in an IAPItem with empty
 * name, description and price and asks the listener to purchase it.
 */
using System.Collections.Generic;
using UnityEngine;

using WelbeVel.Billing;
using WelbeVel.Modules.Core.Views;
using WelbeVel.Modules.IAP.Config;
using WelbeVel.Modules.PersistantData.Config;

namespace WelbeVel.Modules.IAP.Views
{ 
    public class IAPItemMediator : BaseMediator
    {
        private IAPItemView _view;

        [Inject] public IIAPEventListener _eventListener { get; set; }

        public IAPItemMediator() : base() { }

        public override void PreRegister()
        {
            _view = base.GetComponent<IAPItemView>();
            SetView(base.GetComponent<IAPItemView>());
        }

        protected override void Register()
        {
            _view.OnPurchaseIAP += OnPurchaseItem;
            base.Register();

            // GetID throws if the view's id field is null, so a view with no id fails at
            // registration.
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
            _eventListener.Purchase(new IAPItem(iapItemID, string.Empty, string.Empty, string.Empty));
        }
    }
}
