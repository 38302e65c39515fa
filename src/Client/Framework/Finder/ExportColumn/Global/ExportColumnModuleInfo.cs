/*
 * Holds the export-column change event name used as a module-bus key.
 */
namespace PELDEBEX.Client.Framework.Finder.ExportColumn.Global
{
    public static class ExportColumnModuleInfo
    {
        public const string ExportColumnChanged = "ExportColumn.ExportColumnChanged";
    }
}
