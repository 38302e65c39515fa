/*
 * Defines the synchronize event name and its data, which wraps one ItemSyncRecord set in the
 * constructor.
 */
using PELDEBEX.ServerCluster.Sync.QuickBooks;

namespace PELDEBEX.Client.Framework.Synchronization.EventArgs
{
    public static class SyncModuleInfo
    {
        public const string Synchronize = "Sync.Synchronize";
    }

    public class SyncEventArgs : System.EventArgs
    {
        public SyncEventArgs(ItemSyncRecord record)
        {
            Record = record;
        }

        public ItemSyncRecord Record { get; }
    }
}
