/*
 * Checks that Stop ends a ClientEventPublishService. With short timings, a delete is first seen
 * raised as deleteClicked; after Stop, a save and a delete must raise nothing.
 */
using System;
using PELDEBEX.Client.Framework.Common;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.Client.Access.Event.Tests
{
    public class ClientEventPublishServiceTests
    {
        private class ProbeListView
        {
        }

        [Fact]
        public void StopEndsBothWorkers()
        {
            Global.Global.MessageMaxCachedTime = 0.5;
            Global.Global.MessageTimeCheckInterval = 0.2;
            var raised = new RaisedEvents("modifyClicked", "deleteClicked");
            var service = new ClientEventPublishService<ProbeListView>(EntityType.Note);
            service.Start();
            service.PublishDeletedEvent(new ProbeListView());
            Assert.Equal("deleteClicked", raised.Next<ListViewEventArgs<ProbeListView>>().Name);

            service.Stop();
            service.PublishSavedOrUpdatedEvent(new ProbeListView());
            service.PublishDeletedEvent(new ProbeListView());

            // 1.5 seconds is three times the 0.5 s hold, so a batch from a worker that was still
            // running would have been raised by then.
            Assert.False(raised.TryNext<ListViewEventArgs<ProbeListView>>(TimeSpan.FromSeconds(1.5), out _));
        }
    }
}
