/*
 * Holds the entity-track change event name used as a module-bus key.
 */
namespace PELDEBEX.Client.Framework.Log.Spider.Global
{
    public static class EntityTrackModuleInfo
    {
        public const string EntityTrackChanged = "EntityTrack.EntityTrackChanged";
    }
}
