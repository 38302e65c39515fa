/*
 * Holds the notification change event name used as a module-bus key.
 */
namespace PELDEBEX.Client.Framework.Notification.Global
{
    public static class NotificationModuleInfo
    {
        public const string NotificationChanged = "Notification.NotificationChanged";
    }
}
