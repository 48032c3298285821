/*
 * Sets up the ads module's StrangeIoC signal context. It shares one ShowAdsSignal with other
 * contexts, runs StartAdsCommands when StartSignal fires, and pairs each AdsView with an
 * AdsMediator.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;
using WelbeVel.Modules.Ads.Controllers;
using WelbeVel.Modules.Ads.Views;
using WelbeVel.Modules.Common.Config;

namespace WelbeVel.Modules.Ads.Config
{
    public class AdsContext : SignalContext
    {
        public AdsContext(MonoBehaviour view) : base(view)
        {
        }

        public AdsContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
        {
        }

        protected override void mapBindings()
        {
            // CrossContext lets code outside this module inject this single instance and dispatch
            // it.
            injectionBinder.Bind<ShowAdsSignal>().ToSingleton().CrossContext();
            commandBinder.Bind<StartSignal>().To<StartAdsCommands>();
            mediationBinder.Bind<AdsView>().To<AdsMediator>();
        }
    }
}
