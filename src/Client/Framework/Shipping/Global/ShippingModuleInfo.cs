/*
 * Holds shipping event names; tests show a server-setting Save raised as ServerSettingUpdated and
 * a GattingLayoutSave raised as GattingLayoutUpdated.
 */
namespace PELDEBEX.Client.Framework.Shipping.Global
{
    public static class ShippingModuleInfo
    {
        public const string WayPointChanged = "Shipping.WayPointChanged";
    }

    public static class ShippingSyncModuleInfo
    {
        public const string ServerSettingUpdated = "ShippingSync.ServerSettingUpdated";
        public const string GattingLayoutUpdated = "ShippingSync.GattingLayoutUpdated";
    }
}
