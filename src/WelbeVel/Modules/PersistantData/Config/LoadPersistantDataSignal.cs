using UnityEngine;

using strange.extensions.signal.impl;

namespace WelbeVel.Modules.PersistantData.Config
{
    /// <summary>
    /// Dispatched by LoadModulesCommand when the persistent data module is enabled.
    /// </summary>
    public class LoadPersistantDataSignal : Signal
    {
        public LoadPersistantDataSignal() : base()
        {

        }
    }
}
