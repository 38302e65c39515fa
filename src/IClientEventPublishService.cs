/*
 * Contract for a startable, stoppable publisher of saved-or-updated and deleted list-view events.
 */
namespace PELDEBEX.Client.Access.Event
{
    /// <summary>
    /// Contravariant: a publisher for a base type can stand in for derived types.
    /// </summary>
    public interface IClientEventPublishService<in TListView>
    {
        void Start();

        void Stop();

        void PublishSavedOrUpdatedEvent(TListView listView);

        void PublishDeletedEvent(TListView listView);
    }
}
