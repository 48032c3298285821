using strange.extensions.context.impl;
using UnityEngine;

namespace WelbeVel.Modules.PersistantData.Config
{
    public class PersistantDataRoot : ContextView
    {
        public PersistantDataRoot()
        {
        }

        private void Awake()
        {
            // Built in Awake, so the currency and experience exist once this root object loads.
            context = new PersistantDataContext(this);
        }
    }
}
