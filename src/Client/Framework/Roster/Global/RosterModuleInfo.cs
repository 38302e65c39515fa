/*
 * Holds roster and sale-order event names; tests show ticket saves raised under RosterChanged and
 * ticket deletes under RosterDeleted.
 */
namespace PELDEBEX.Client.Framework.Roster.Global
{
    public static class RosterModuleInfo
    {
        public const string RosterChanged = "Roster.RosterChanged";
        public const string RosterDeleted = "Roster.RosterDeleted";
        public const string ChargeCodeChanged = "Roster.ChargeCodeChanged";
    }

    public static class RosterInfo
    {
        public const string SaleOrderChanged = "Roster.SaleOrderChanged";
        public const string SaleOrderLayoutChanged = "Roster.SaleOrderLayoutChanged";
    }
}
