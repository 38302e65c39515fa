/*
 * Defines the category synchronization event name and its data, which wraps one
 * CategoryClientRecord set at construction.
 */
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Framework.Settings.Global
{
    public static class SettingsModuleInfo
    {
        public const string CategorySynchronizeChanged = "Settings.CategorySynchronizeChanged";
    }

    public class SynchronizeCategoryArgs : System.EventArgs
    {
        public SynchronizeCategoryArgs(CategoryClientRecord record)
        {
            Record = record;
        }

        public CategoryClientRecord Record { get; }
    }
}
