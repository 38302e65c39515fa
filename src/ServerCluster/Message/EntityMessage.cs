/*
 * Generic server message for one entity change: a message type and the changed list view, with
 * each subclass fixing the list-view type. Tests send Save, SaveWithoutArchive, Delete and
 * PropertiesChanged. For notes, saves and deletes are raised as modifyClicked and deleteClicked,
 * and both kinds of save can arrive together in one modifyClicked list.
 */
using PELDEBEX.ServerCluster.Core;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Message
{
    /// <summary>
    /// A saved, deleted or changed entity, with its list view.
    /// </summary>
    public class EntityMessage<TListView>
    {
        public EntityMessageType MessageType { get; set; }

        public TListView ListView { get; set; }
    }

    public class NoteMessage : EntityMessage<NoteListView> { }

    public class TaskMessage : EntityMessage<TaskListView> { }

    public class OpportunityMessage : EntityMessage<OpportunityListView> { }

    public class PhoneMessage : EntityMessage<PhoneListView> { }

    public class InvoiceBaseMessage : EntityMessage<InvoiceBaseListView> { }

    public class SavedSearchMessage : EntityMessage<SavedSearchListView> { }

    public class SMSMainMessage : EntityMessage<SMSMainListView> { }

    public class RosterMessage : EntityMessage<RosterListView> { }

    public class GatheringMessage : EntityMessage<GatheringListView> { }

    public class WaybillMessage : EntityMessage<WaybillListView> { }

    public class TicketMessage : EntityMessage<TicketListView> { }
}
