using UnityEngine;

using strange.extensions.signal.impl;

namespace WelbeVel.Modules.Notifications.Config
{
    /// <summary>
    /// Dispatched by LoadModulesCommand when the notification module is enabled.
    /// </summary>
    public class LoadNotificationSignal : Signal
    {
        public LoadNotificationSignal() : base()
        {

        }
    }
}
