using UnityEngine;

using strange.extensions.signal.impl;

namespace WelbeVel.Modules.Ads.Config
{
    /// <summary>
    /// Dispatched by LoadModulesCommand when the ads module is enabled.
    /// </summary>
    public class LoadAdsSignal : Signal
    {
        public LoadAdsSignal() : base()
        {

        }
    }
}
