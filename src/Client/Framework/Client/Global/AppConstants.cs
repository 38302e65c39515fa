/*
 * Collects application-wide event names used as keys on the module bus; each value is
 * "AppConstants." followed by the member's own name, so a subscriber matches a raise only through
 * equal strings.
 */
namespace PELDEBEX.Client.Framework.Client.Global
{
    public static class AppConstants
    {
        public const string ClientHostingRecordLocalChanged = "AppConstants.ClientHostingRecordLocalChanged";
        public const string ReloginRequest = "AppConstants.ReloginRequest";
        public const string LicenseUpdateEvent = "AppConstants.LicenseUpdateEvent";
        public const string ClientBackupUpdateEvent = "AppConstants.ClientBackupUpdateEvent";
        public const string NewVersionAvailableEvent = "AppConstants.NewVersionAvailableEvent";
        public const string QuickBooksProgress = "AppConstants.QuickBooksProgress";
        public const string ConnectionStatusChangedEvent = "AppConstants.ConnectionStatusChangedEvent";
    }
}
