/*
 * Holds one Outlook event name, a module-bus key prefixed with "Outlook.".
 */
namespace PELDEBEX.Client.Framework.Email.Global
{
    public static class OutlookModuleInfo
    {
        public const string OlServiceChanged = "Outlook.OlServiceChanged";
    }
}
