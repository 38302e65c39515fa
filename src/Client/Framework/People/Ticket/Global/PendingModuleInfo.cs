/*
 * Holds the pending and pending-review change event names, each a module-bus key with its own
 * prefix.
 */
namespace PELDEBEX.Client.Framework.People.Ticket.Global
{
    public static class PendingModuleInfo
    {
        public const string PendingChanged = "Pending.PendingChanged";
    }

    public static class PendingReviewModuleInfo
    {
        public const string PendingReviewChanged = "PendingReview.PendingReviewChanged";
    }
}
