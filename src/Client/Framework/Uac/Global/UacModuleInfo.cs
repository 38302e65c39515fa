/*
 * Holds the Uac change event name; tests see it raised with EventArgs.Empty.
 */
namespace PELDEBEX.Client.Framework.Uac.Global
{
    public static class UacModuleInfo
    {
        public const string UacChanged = "Uac.UacChanged";
    }
}
