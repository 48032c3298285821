/*
 * Listens for completed purchases on the injected IIAPEventListener and passes each purchased
 * item's ID to the attached BaseItemPurchasedView, whose subclasses decide what the purchase
 * grants. The handler is attached in OnRegister and detached in OnRemove. It is virtual, so a
 * subclass mediator can replace the forwarding.
 */
using UnityEngine;

using WelbeVel.Modules.Core.Views;
using WelbeVel.Modules.PersistantData.Config;

using WelbeVel.Billing;

namespace WelbeVel.Modules.IAP.Views
{ 
    public class BaseItemPurchasedMediator : BaseMediator
    {
        private BaseItemPurchasedView _view;

        [Inject] public IIAPEventListener _eventListener { get; set; }

        public BaseItemPurchasedMediator() { }

        public override void PreRegister()
        {
            SetView (base.GetComponent<BaseItemPurchasedView>());
        }

        public override void OnRegister()
        {
            _eventListener.OnPurchaseComplete += OnPurchaseCompleted;

            base.OnRegister();
        }

        public override void OnRemove()
        {
            _eventListener.OnPurchaseComplete -= OnPurchaseCompleted;

            base.OnRemove();
        }

        public virtual void OnPurchaseCompleted(PurchaseCompleteEvent purchaseCompleteEvent)
        {
            IIAPItem iapItem = purchaseCompleteEvent.IAPItem;

            if(iapItem == null)
            {
                throw new System.NullReferenceException("iapItem");
            }

            // _view is assigned only here, on the first completed purchase; SetView in PreRegister
            // hands the view to the base class instead.
            if (_view == null)
            {
                _view = base.GetComponent<BaseItemPurchasedView>();
            }

            _view.OnPurchased(iapItem.ID);
        }
    }
}
