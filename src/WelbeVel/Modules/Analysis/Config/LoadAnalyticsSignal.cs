using UnityEngine;

using strange.extensions.signal.impl;

namespace WelbeVel.Modules.Analysis.Config
{
    /// <summary>
    /// Dispatched by LoadModulesCommand when the analytics module is enabled.
    /// </summary>
    public class LoadAnalyticsSignal : Signal
    {
        public LoadAnalyticsSignal() : base()
        {

        }
    }
}
