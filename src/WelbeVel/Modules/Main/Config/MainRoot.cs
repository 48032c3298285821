using strange.extensions.context.impl;
using UnityEngine;

namespace WelbeVel.Modules.Main.Config
{
    /// <summary>
    /// Root of the Main scene, where the game starts. Its context is the first one, so it holds
    /// the cross-context bindings the other modules use.
    /// </summary>
    public class MainRoot : ContextView
    {
        public MainRoot()
        {
        }

        private void Awake()
        {
            // Built in Awake, so the loading, start and quit views below this root find it.
            context = new MainContext(this);
        }
    }
}
