/*
 * Parameterless signal LoadDatabaseMediator dispatches once the database has been received.
 */
using UnityEngine;

using strange.extensions.signal.impl;

namespace WelbeVel.Modules.Main.Config
{
    public class LoadModulesSignal : Signal
    {
        public LoadModulesSignal() : base()
        {

        }
    }
}
