/*
 * Holds the dock-in change event name used as a module-bus key.
 */
namespace PELDEBEX.Client.Framework.Shipping.DockIn.Global
{
    public static class DockInModuleInfo
    {
        public const string DockInChanged = "DockIn.DockInChanged";
    }
}
