/*
 * Parameterless signal whose dispatch makes IAPStoreMediator hide the store view.
 */
using UnityEngine;

using strange.extensions.signal.impl;

namespace WelbeVel.Modules.IAP.Config
{
    public class HideIAPStoreSignal : Signal
    {
        public HideIAPStoreSignal() : base()
        {

        }
    }
}
