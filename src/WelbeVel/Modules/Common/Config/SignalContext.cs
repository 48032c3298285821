using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;

namespace WelbeVel.Modules.Common.Config
{
    /// <summary>
    /// Context of a module scene: maps its bindings, then dispatches its StartSignal once at launch
    /// so the module's start command runs.
    /// </summary>
    public class SignalContext : MVCSContext
    {
        public SignalContext(MonoBehaviour view) : base(view)
        {
        }

        public SignalContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
        {
        }

        public override void Launch()
        {
            base.Launch();

            // Bind gives the StartSignal mapBindings bound; a module without a start command gets
            // one here, and its dispatch runs nothing.
            commandBinder.Bind<StartSignal>();
            StartSignal startSignal = injectionBinder.GetInstance<StartSignal>();
            startSignal.Dispatch();
        }
    }
}
