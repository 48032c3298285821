using strange.extensions.signal.impl;

namespace WelbeVel.Modules.Notifications.Config
{
    /// <summary>
    /// Asks the notifications module to show a notification, e.g. the quit confirmation.
    /// </summary>
    public class ShowNotificationSignal : Signal<NotificationType>
    {
        public ShowNotificationSignal() : base()
        {

        }
    }
}
