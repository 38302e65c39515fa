/*
 * Holds the Sms message change event name used as a module-bus key.
 */
namespace PELDEBEX.Client.Framework.Sms.Global
{
    public static class SmsModuleInfo
    {
        public const string MessageChanged = "Sms.MessageChanged";
    }
}
