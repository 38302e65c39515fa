/*
 * Defines the entity types and the list-view shapes carried by entity messages. Most are empty,
 * but the phone view keeps both numbers, and tests show ClientEvent using them to drop internal
 * calls unless Global.ShowInternalPhoneCalls is set.
 */
namespace PELDEBEX.ServerCluster.Object
{
    public enum EntityType
    {
        Note,
        Task,
        Opportunity,
        Phone,
        Invoice,
        SavedSearch,
        SMSMain
    }

    public class Entity
    {
    }

    public class NoteListView
    {
    }

    public class TaskListView
    {
    }

    public class OpportunityListView
    {
    }

    public class PhoneListView
    {
        public string CallerNumber { get; set; }

        public string CalleeNumber { get; set; }
    }

    public class InvoiceBaseListView
    {
    }

    public class SavedSearchListView
    {
    }

    public class SMSMainListView
    {
    }

    public class RosterListView
    {
    }

    public class GatheringListView
    {
    }

    public class WaybillListView
    {
    }

    public class TicketListView
    {
    }
}
