/*
 * Root of the IAP scene; Awake builds the IAPContext its child views register with.
 */
using strange.extensions.context.impl;
using UnityEngine;

namespace WelbeVel.Modules.IAP.Config
{
    public class IAPRoot : ContextView
    {
        public IAPRoot()
        {
        }

        private void Awake()
        {
            context = new IAPContext(this);
        }
    }
}
