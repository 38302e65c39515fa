/*
 * Holds the load-detail change event name used as a module-bus key.
 */
namespace PELDEBEX.Client.Framework.Shipping.LoadDetail.Global
{
    public static class LoadDetailModuleInfo
    {
        public const string LoadDetailChanged = "LoadDetail.LoadDetailChanged";
    }
}
