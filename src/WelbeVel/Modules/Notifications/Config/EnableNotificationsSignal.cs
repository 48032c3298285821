using strange.extensions.signal.impl;

namespace WelbeVel.Modules.Notifications.Config
{
    /// <summary>
    /// Sent when a notification is dismissed, so notifications may be shown again.
    /// </summary>
    public class EnableNotificationsSignal : Signal
    {
        public EnableNotificationsSignal() : base()
        {

        }
    }
}
