/*
 * A Unity component that starts the analytics module by creating an AnalyticsContext in Awake.
 */
using strange.extensions.context.impl;
using UnityEngine;
using WelbeVel.Modules.Ads.Controllers;
using WelbeVel.Modules.Ads.Views;
using WelbeVel.Modules.Analysis.Controllers;
using WelbeVel.Modules.Analysis.Views;

namespace WelbeVel.Modules.Analysis.Config
{
    public class AnalyticsRoot : ContextView
    {
        public AnalyticsRoot()
        {
        }

        private void Awake()
        {
            // Passing this component ties the new context to its GameObject.
            context = new AnalyticsContext(this);
        }
    }
}
