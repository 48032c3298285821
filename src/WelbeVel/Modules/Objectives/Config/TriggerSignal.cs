using strange.extensions.signal.impl;

namespace WelbeVel.Modules.Objectives.Config
{
    /// <summary>
    /// Carries a trigger's state from the trigger mediators to the action mediators of the same
    /// mini-game context.
    /// </summary>
    public class TriggerSignal : Signal<TriggerState>
    {

    }
}
