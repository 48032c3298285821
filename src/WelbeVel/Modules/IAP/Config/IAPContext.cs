using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;
using WelbeVel.Billing;
using WelbeVel.Modules.Common.Config;
using WelbeVel.Modules.IAP.Controllers;
using WelbeVel.Modules.IAP.Views;

namespace WelbeVel.Modules.IAP.Config
{
    public class IAPContext : SignalContext
    {
        public IAPContext(MonoBehaviour view) : base(view)
        {
        }

        public IAPContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
        {
        }

        protected override void mapBindings()
        {
            // One listener for the whole app: every module that reacts to a purchase hears the
            // purchases this module starts. ShowIAPStoreSignal and HideIAPStoreSignal come from
            // the main context's cross-context bindings.
            injectionBinder.Bind<IIAPEventListener>().To<IAPEventListener>().ToSingleton().CrossContext();
            commandBinder.Bind<StartSignal>().To<StartIAPCommand>();
            mediationBinder.Bind<IAPStoreView>().To<IAPStoreMediator>();
            mediationBinder.Bind<ShowHideStoreView>().To<ShowHideStoreMediator>();
            mediationBinder.Bind<IAPItemView>().To<IAPItemMediator>();
            mediationBinder.Bind<CurrencyHandlerView>().To<CurrencyHandlerMediator>();
        }
    }
}
