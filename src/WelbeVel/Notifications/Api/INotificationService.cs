namespace WelbeVel.Notifications.Api
{
    /// <summary>
    /// A notification service that NotificationFactoryBase finds by type and creates.
    /// </summary>
    public interface INotificationService
    {
    }
}
