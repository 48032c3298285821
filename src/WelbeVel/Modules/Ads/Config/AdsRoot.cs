/*
 * A Unity component that starts the ads module by creating its context when the component awakes.
 */
using strange.extensions.context.impl;
using UnityEngine;
using WelbeVel.Modules.Ads.Controllers;
using WelbeVel.Modules.Ads.Views;

namespace WelbeVel.Modules.Ads.Config
{
    public class AdsRoot : ContextView
    {
        public AdsRoot()
        {
        }

        private void Awake()
        {
            context = new AdsContext(this);
        }
    }
}
