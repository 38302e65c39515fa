/*
 * Server QuickBooks message; for Progress, tests see RequestProgress raised as
 * QuickBooksProgressEventArgs.
 */
namespace PELDEBEX.ServerCluster.Sync.QuickBooks
{
    public class QuickBooksMessage
    {
        public QuickBooksMessageType QuickBooksMessageType { get; set; }

        public int RequestProgress { get; set; }
    }

    public enum QuickBooksMessageType
    {
        Progress
    }

    public class ItemSyncRecord
    {
    }
}
