/*
 * Holds the order-type change event name used as a module-bus key.
 */
namespace PELDEBEX.Client.Framework.Sales.Global
{
    public static class OrderTypeModuleInfo
    {
        public const string OrderTypeChanged = "OrderType.OrderTypeChanged";
    }
}
