/*
 * Holds opportunity event names for the module bus; tests see PropertiesChanged raised with one
 * opportunity list view per message.
 */
namespace PELDEBEX.Client.Framework.Opportunity.Global
{
    public static class OpportunityModuleInfo
    {
        public const string PropertiesChanged = "Opportunity.PropertiesChanged";
        public const string StatusChanged = "Opportunity.StatusChanged";
        public const string NotesChanged = "Opportunity.NotesChanged";
        public const string FollowupsChanged = "Opportunity.FollowupsChanged";
    }
}
