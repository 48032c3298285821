namespace WelbeVel.Modules.Notifications.Config
{
    /// <summary>
    /// Which notification ShowNotificationSignal asks for.
    /// </summary>
    public enum NotificationType
    {
        QuitGame
    }
}
