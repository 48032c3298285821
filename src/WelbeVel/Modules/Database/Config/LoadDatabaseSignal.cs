using UnityEngine;

using strange.extensions.signal.impl;

namespace WelbeVel.Modules.Database.Config
{
    /// <summary>
    /// Dispatched by LoadModulesCommand when the database module is enabled.
    /// </summary>
    public class LoadDatabaseSignal : Signal
    {
        public LoadDatabaseSignal() : base()
        {

        }
    }
}
