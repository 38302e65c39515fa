/*
 * Holds the custom-column change event name used as a module-bus key.
 */
namespace PELDEBEX.Client.Framework.ManageColumn.CustomColumn.Global
{
    public static class CustomColumnModuleInfo
    {
        public const string CustomColumnChanged = "CustomColumn.CustomColumnChanged";
    }
}
