/*
 * Base view for purchase handling; OnPurchased does nothing unless a subclass overrides it.
 */
using UnityEngine;

using WelbeVel.Modules.Core.Views;

namespace WelbeVel.Modules.IAP.Views
{
    public class BaseItemPurchasedView : BaseView
    {
        public BaseItemPurchasedView() : base()
        {

        }

        internal virtual void OnPurchased(string purchaseID)
        {

        }

    }
}
