/*
 * Sets up the analytics module's StrangeIoC signal context. StartSignal runs
 * StartAnalyticsCommand, and AnalyticsView and SendAnalyticsEventView each get a matching
 * mediator.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;
using WelbeVel.Modules.Ads.Views;
using WelbeVel.Modules.Analysis.Controllers;
using WelbeVel.Modules.Analysis.Views;
using WelbeVel.Modules.Common.Config;

namespace WelbeVel.Modules.Analysis.Config
{
    public class AnalyticsContext : SignalContext
    {
        public AnalyticsContext(MonoBehaviour view) : base(view)
        {
        }

        public AnalyticsContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
        {
        }

        /// <summary>
        /// Unlike the ads context, this binds no cross-context signal.
        /// </summary>
        protected override void mapBindings()
        {
            commandBinder.Bind<StartSignal>().To<StartAnalyticsCommand>();
            mediationBinder.Bind<AnalyticsView>().To<AnalyticsMediator>();
            // Each view type needs its own mediation binding, or no mediator serves it.
            mediationBinder.Bind<SendAnalyticsEventView>().To<SendAnalyticsEventMediator>();
        }
    }
}
