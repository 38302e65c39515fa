/*
 * Holds the scheduled date-time field change event name used as a module-bus key.
 */
namespace PELDEBEX.Client.Framework.Utils.Common.SaveHandler.Global
{
    public static class ScheduledDateTimeModuleInfo
    {
        public const string DateTimeFieldChanged = "ScheduledDateTime.DateTimeFieldChanged";
    }
}
