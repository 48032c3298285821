using UnityEngine;

using strange.extensions.signal.impl;

namespace WelbeVel.Modules.Settings.Config
{
    /// <summary>
    /// Dispatched by LoadModulesCommand when the settings module is enabled.
    /// </summary>
    public class LoadSettingsSignal : Signal
    {
        public LoadSettingsSignal() : base()
        {

        }
    }
}
