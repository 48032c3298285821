/*
 * Parameterless signal whose dispatch makes IAPStoreMediator show the store view.
 */
using UnityEngine;

using strange.extensions.signal.impl;

namespace WelbeVel.Modules.IAP.Config
{
    public class ShowIAPStoreSignal : Signal
    {
        public ShowIAPStoreSignal() : base()
        {

        }
    }
}
