/*
 * Exposes the shared ModuleInfo bus that forms subscribe to and ClientEvent raises on, and groups
 * the main, relation and import event names.
 */
using PELDEBEX.Client.Framework.Default;

namespace PELDEBEX.Client.Framework
{
    public static class ModuleInfoCollection
    {
        /// <summary>
        /// Created once with the class and never replaced, so all subscribers and raisers share
        /// this instance.
        /// </summary>
        public static ModuleInfo DefaultModule { get; } = new ModuleInfo();
    }

    public static class MainModuleInfo
    {
        public const string RefreshEntity = "Main.RefreshEntity";
    }

    public static class RelationModuleInfo
    {
        public const string EntityRelationSynchronizeChanged = "Relation.EntityRelationSynchronizeChanged";
        public const string RelationChanged = "Relation.RelationChanged";
        public const string RelationChangedManual = "Relation.RelationChangedManual";
    }

    public static class ImExportModuleInfo
    {
        public const string ImportEmailProgress = "ImExport.ImportEmailProgress";
    }
}
