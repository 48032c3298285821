using strange.extensions.context.impl;
using UnityEngine;

namespace WelbeVel.Modules.MainMenu.Config
{
    public class MainMenuRoot : ContextView
    {
        public MainMenuRoot()
        {
        }

        private void Awake()
        {
            // Built in Awake, so the main-menu views below this root find their context when they
            // wake.
            context = new MainMenuContext(this);
        }
    }
}
