/*
 * Parameterless signal LoadModulesCommand dispatches when the IAP module is enabled.
 */
using UnityEngine;

using strange.extensions.signal.impl;

namespace WelbeVel.Modules.IAP.Config
{
    public class LoadIAPSignal : Signal
    {
        public LoadIAPSignal() : base()
        {

        }
    }
}
