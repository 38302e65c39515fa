/*
 * Drives ClientEvent.Instance end to end. Each test builds a batch of typed records, serializes it
 * the way the server would, and reads back through RaisedEvents the module-bus events it expects,
 * in order. xUnit builds a new instance for every test, so the constructor resets the shared
 * singleton and Global settings each time; otherwise changes made by one test would carry into the
 * next. The constructor also reports the client connected, because messages are dropped otherwise.
 * Hold times are shortened so that batched list views arrive quickly.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Client.Global;
using PELDEBEX.Client.Framework.Common;
using PELDEBEX.Client.Framework.Communication.Global;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Default.Types;
using PELDEBEX.Client.Framework.Email.Action.EventArgs;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;
using PELDEBEX.Client.Framework.Main.Shell.EventArgs;
using PELDEBEX.Client.Framework.Member.Global;
using PELDEBEX.Client.Framework.Opportunity.Global;
using PELDEBEX.Client.Framework.People.Global;
using PELDEBEX.Client.Framework.QuickBooks;
using PELDEBEX.Client.Framework.Roster.Global;
using PELDEBEX.Client.Framework.Shipping.Global;
using PELDEBEX.Client.Framework.Shipping.Preference.EventArgs;
using PELDEBEX.Client.Framework.Task.Global;
using PELDEBEX.Client.Framework.Uac.Global;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Core;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.Client.Access.Event.Tests
{
    /// <summary>
    /// Plays the server: each test hands ClientEvent.Instance a JSON batch and reads what the module bus raised.
    /// </summary>
    public class ClientEventTests
    {
        /// <summary>
        /// One id for all tests; the logout test compares against it to tell this session from
        /// another.
        /// </summary>
        private static readonly Guid m_sessionId = Guid.NewGuid();

        public ClientEventTests()
        {
            // Reset before every test because tests change these shared statics, and
            // WithoutASessionNothingIsRaised clears the session id for a while.
            ClientEvent.Instance.SessionId = m_sessionId;
            // Messages sent before loading finishes are held, so tests start with loading done and
            // opt out only where they check the queue.
            Global.Global.IsFinishedLoading = true;
            Global.Global.ShowInternalPhoneCalls = false;
            // Shortened from the defaults of 5 and 1 seconds, so a held batch is raised within
            // half a second of its first message.
            Global.Global.MessageMaxCachedTime = 0.5;
            Global.Global.MessageTimeCheckInterval = 0.2;
            // Required, since ConnectionStatusIsRaisedAndMessagesAreDroppedWhileNotConnected shows
            // that messages are dropped while disconnected.
            ClientEvent.Instance.RaiseConnectionStatus(this, new ConnectionStatusEventArgs(ConnectionStatus.Connected, "test"));
        }

        // The records' enums go as names, the batch's MessageType as numbers: the server may send either.
        private static void Send(params (MessageType Type, object Record)[] messages)
        {
            // Each record is serialized on its own into Content, so Content is a JSON string
            // nested inside the batch's JSON.
            var batch = messages.Select(m => new ClientEventArgs { MessageType = m.Type, Content = JsonConvert.SerializeObject(m.Record) }).ToList();
            ClientEvent.Instance.ReceiveMessage(JsonConvert.SerializeObject(batch));
        }

        [Fact]
        public void ContactMessageRaisesContactSynchronizeChangedWithTheRecordAndLoginUser()
        {
            // A fresh random id shows that the args take the current login user, not a value left
            // over from earlier.
            Global.Global.LoginUserId = Guid.NewGuid();
            var raised = new RaisedEvents(PeopleModuleInfo.ContactSynchronizeChanged);

            // An empty object is enough, because the test only needs a record that is not null.
            Send((MessageType.Contact, new { }));

            var (name, args) = raised.Next<SynchronizeContactArgs>();
            Assert.Equal(PeopleModuleInfo.ContactSynchronizeChanged, name);
            Assert.NotNull(args.Record);
            Assert.Equal(Global.Global.LoginUserId, args.UserId);
        }

        [Fact]
        public void NoteSavesArriveBatchedAsModifyClickedAndDeletesAsDeleteClicked()
        {
            var raised = new RaisedEvents("modifyClicked", "deleteClicked");

            // Save and SaveWithoutArchive in one batch arrive together as one modifyClicked with
            // two list views, since both are held until the batch is raised.
            Send((MessageType.Note, new { MessageType = "Save", ListView = new { } }),
                (MessageType.Note, new { MessageType = "SaveWithoutArchive", ListView = new { } }));
            var saved = raised.Next<ListViewEventArgs<NoteListView>>();
            Assert.Equal("modifyClicked", saved.Name);
            Assert.Equal(2, saved.Args.ListViews.Count);

            // Sent after the save batch was read, so the delete comes alone as its own
            // deleteClicked with one list view.
            Send((MessageType.Note, new { MessageType = "Delete", ListView = new { } }));
            var deleted = raised.Next<ListViewEventArgs<NoteListView>>();
            Assert.Equal("deleteClicked", deleted.Name);
            Assert.Single(deleted.Args.ListViews);
        }

        [Fact]
        public void PropertiesChangedAndRosterFamilyMessagesRaiseTheirOwnEvents()
        {
            var raised = new RaisedEvents(TaskModuleInfo.PropertiesChanged, OpportunityModuleInfo.PropertiesChanged, RosterModuleInfo.RosterChanged, RosterModuleInfo.RosterDeleted);

            // The assertions expect the events in send order, so the ticket save and delete are
            // raised after both PropertiesChanged events.
            Send((MessageType.Task, new { MessageType = "PropertiesChanged", ListView = new { } }),
                (MessageType.Opportunity, new { MessageType = "PropertiesChanged", ListView = new { } }),
                (MessageType.Ticket, new { MessageType = "Save", ListView = new { } }),
                (MessageType.Ticket, new { MessageType = "Delete", ListView = new { } }));

            // Read as EventArgs and then cast, since the two PropertiesChanged events carry
            // ListViewEventArgs of different list-view types.
            var task = raised.Next<System.EventArgs>();
            Assert.Equal(TaskModuleInfo.PropertiesChanged, task.Name);
            Assert.Single(((ListViewEventArgs<TaskListView>)task.Args).ListViews);
            var opportunity = raised.Next<System.EventArgs>();
            Assert.Equal(OpportunityModuleInfo.PropertiesChanged, opportunity.Name);
            Assert.Single(((ListViewEventArgs<OpportunityListView>)opportunity.Args).ListViews);
            // Ticket messages use the roster events, so a ticket save comes as RosterChanged with
            // its one list view.
            var ticketSaved = raised.Next<ListViewEventArgs<TicketListView>>();
            Assert.Equal(RosterModuleInfo.RosterChanged, ticketSaved.Name);
            Assert.NotNull(ticketSaved.Args.ListViews.Single());
            Assert.Equal(RosterModuleInfo.RosterDeleted, raised.Next<ListViewEventArgs<TicketListView>>().Name);
        }

        [Fact]
        public void InternalPhoneCallsAreDroppedUnlessShownAndExternalOnesArePublished()
        {
            var raised = new RaisedEvents("modifyClicked");

            // The test treats the call from 101 to 1022 as internal and the call from 102 to
            // 5550100 as external; while ShowInternalPhoneCalls is false, only the second may
            // reach modifyClicked.
            Send((MessageType.Phone, new { MessageType = "Save", ListView = new { CallerNumber = "101", CalleeNumber = "1022" } }),
                (MessageType.Phone, new { MessageType = "Save", ListView = new { CallerNumber = "102", CalleeNumber = "5550100" } }));
            Assert.Equal("5550100", raised.Next<ListViewEventArgs<PhoneListView>>().Args.ListViews.Single().CalleeNumber);

            // With internal calls shown, the call between 103 and 104 is published as well, as the
            // single list view of the next batch.
            Global.Global.ShowInternalPhoneCalls = true;
            Send((MessageType.Phone, new { MessageType = "Save", ListView = new { CallerNumber = "103", CalleeNumber = "104" } }));
            Assert.Equal("103", raised.Next<ListViewEventArgs<PhoneListView>>().Args.ListViews.Single().CallerNumber);
        }

        [Fact]
        public void NewEmailsReachTheRegisteredActionWithOneEntryPerItem()
        {
            // Thread-safe and blocking, so TryTake can wait up to five seconds for the action
            // handler to run.
            var received = new BlockingCollection<NewEmailEventArgsList>();
            // The test expects new emails under this extension and action pair and not on the
            // default module.
            Actions.RegisterAction("NewEmailListViewExtend", "FireNewEmailEventImplement", (sender, e) => received.Add((NewEmailEventArgsList)e));

            // A UTC time, so the later comparison through ToUniversalTime holds in any local time
            // zone after the JSON round trip.
            var timestamp = new DateTime(2026, 12, 1, 8, 30, 0, DateTimeKind.Utc);
            // Two items in one message: the first has a Calendar and the second does not, and that
            // decides whether UpdatedCalendar is set.
            Send((MessageType.Email, new
            {
                Items = new object[]
                {
                    new { ItemNew = new { Direction = "Incoming", IsKnown = true, IsRead = false, Timestamp = timestamp }, Email = new { Subject = "Quote" }, Calendar = new { } },
                    new { ItemNew = new { Direction = "Outgoing", IsKnown = false, IsRead = true, Timestamp = timestamp }, Email = new { Subject = "Re: Quote" } },
                }
            }));

            // Fails instead of hanging if the action is not called within five seconds.
            Assert.True(received.TryTake(out var list, TimeSpan.FromSeconds(5)));
            // Items keep the order they had in the message.
            Assert.Equal(new[] { "Quote", "Re: Quote" }, list.Items.Select(item => item.Email.Subject));
            Assert.NotNull(list.Items[0].UpdatedCalendar);
            Assert.Null(list.Items[1].UpdatedCalendar);
            Assert.True(list.Items[0].IsKnown);
            Assert.True(list.Items[1].IsRead);
            // The timestamp may come back in local time, so it is compared in UTC.
            Assert.Equal(timestamp, list.Items[1].Timestamp.ToUniversalTime());
        }

        [Fact]
        public void LogoutOfAnotherSessionAsksForReloginAndOneOfThisSessionDoesNot()
        {
            // Collects the records passed to ReLoginDetected, which the test checks next to the
            // module-bus ReloginRequest.
            var detected = new List<ClientLoginRecord>();
            EventHandler<ClientLoginRecord> onDetected = (sender, record) => detected.Add(record);
            // Subscribed on the shared singleton, so the finally block must remove it; otherwise
            // later tests would keep adding records to this list.
            ClientEvent.Instance.ReLoginDetected += onDetected;
            var raised = new RaisedEvents(AppConstants.ReloginRequest, UacModuleInfo.UacChanged);
            try
            {
                var otherSession = Guid.NewGuid();
                // Logout of a different session id leads to a relogin, and both ReloginRequest and
                // ReLoginDetected carry that id.
                Send((MessageType.Logout, new { SessionId = otherSession }));
                var (name, args) = raised.Next<ReloginArgs>();
                Assert.Equal(AppConstants.ReloginRequest, name);
                Assert.Equal(otherSession, args.LoginRecord.SessionId);
                Assert.Equal(otherSession, detected.Single().SessionId);

                // Logout of this client's own session raises nothing. The Uac message that follows
                // gives the test an event to wait on, which shows the logout was handled before
                // the count of detections is checked.
                Send((MessageType.Logout, new { SessionId = m_sessionId }), (MessageType.Uac, new { }));
                Assert.Equal(UacModuleInfo.UacChanged, raised.Next<System.EventArgs>().Name);
                Assert.Single(detected);
            }
            finally
            {
                ClientEvent.Instance.ReLoginDetected -= onDetected;
            }
        }

        [Fact]
        public void LicenseBackupAndNewVersionRecordsRaiseTheirEventsWithTheirValues()
        {
            var raised = new RaisedEvents(AppConstants.LicenseUpdateEvent, AppConstants.ClientBackupUpdateEvent, AppConstants.NewVersionAvailableEvent);
            // Has Unspecified kind, which Json.NET writes without an offset, so the value can be
            // compared exactly.
            var backupTime = new DateTime(2026, 12, 12, 23, 0, 0);

            // Three kinds of message in one batch; the assertions read them in send order, each
            // carrying the values sent.
            Send((MessageType.ClientLicense, new { IsValidLicense = false, IsAddRipLicense = true }),
                (MessageType.ClientBackup, new { IsSuccessful = true, BackupTime = backupTime }),
                (MessageType.NewVersion, new { Product = "Client", Version = "7.2.1" }));

            var license = raised.Next<LicenseUpdatedArgs>();
            Assert.Equal(AppConstants.LicenseUpdateEvent, license.Name);
            // A false IsValidLicense together with a true IsAddRipLicense shows that each flag is
            // copied on its own and not derived from the other.
            Assert.False(license.Args.IsValidLicense);
            Assert.True(license.Args.IsAddRipLicense);
            var backup = raised.Next<BackupStatusUpdatedArgs>();
            Assert.Equal(AppConstants.ClientBackupUpdateEvent, backup.Name);
            Assert.True(backup.Args.IsSuccessful);
            Assert.Equal(backupTime, backup.Args.BackupTime);
            var version = raised.Next<NewVersionAvailableArgs>();
            Assert.Equal(AppConstants.NewVersionAvailableEvent, version.Name);
            Assert.Equal(("Client", "7.2.1"), (version.Args.Product, version.Args.Version));
        }

        [Fact]
        public void RelationMessagesRaiseTheirRelationEventThenRefreshTheEntity()
        {
            var raised = new RaisedEvents(RelationModuleInfo.RelationChanged, RelationModuleInfo.RelationChangedManual, MainModuleInfo.RefreshEntity);
            var itemId = Guid.NewGuid();

            // Auto and Manual relations with Task and Note item types; the second has an empty id
            // list and must still raise.
            Send((MessageType.Relation, new { MessageType = "Auto", Entity = new { }, ItemType = "Task", ItemIds = new[] { itemId } }),
                (MessageType.Relation, new { MessageType = "Manual", Entity = new { }, ItemType = "Note", ItemIds = new Guid[0] }));

            var auto = raised.Next<RelationEventArgs>();
            Assert.Equal(RelationModuleInfo.RelationChanged, auto.Name);
            Assert.Equal(EntityType.Task, auto.Args.ItemType);
            Assert.Equal(itemId, auto.Args.ItemIds.Single());
            // Each relation event is followed by RefreshEntity for the same entity before the next
            // message's relation event.
            var refresh = raised.Next<System.EventArgs>();
            Assert.Equal(MainModuleInfo.RefreshEntity, refresh.Name);
            // The same instance, not an equal copy: the refresh list wraps the relation message's
            // entity directly.
            Assert.Same(auto.Args.Entity, ((RefreshEntityArgs)refresh.Args).Entities.Single());
            var manual = raised.Next<RelationEventArgs>();
            Assert.Equal(RelationModuleInfo.RelationChangedManual, manual.Name);
            Assert.Equal(EntityType.Note, manual.Args.ItemType);
            Assert.Equal(MainModuleInfo.RefreshEntity, raised.Next<RefreshEntityArgs>().Name);
        }

        [Fact]
        public void QuickBooksProgressIsRaisedWithTheProgress()
        {
            var raised = new RaisedEvents(AppConstants.QuickBooksProgress);

            // The enum goes as its name, Progress, and 42 must come through unchanged.
            Send((MessageType.QuickBooks, new { QuickBooksMessageType = "Progress", RequestProgress = 42 }));

            Assert.Equal(42, raised.Next<QuickBooksProgressEventArgs>().Args.Progress);
        }

        [Fact]
        public void ServerSettingSaveAndGattingLayoutSaveRaiseTheirOwnEvents()
        {
            var raised = new RaisedEvents(ShippingSyncModuleInfo.ServerSettingUpdated, ShippingSyncModuleInfo.GattingLayoutUpdated);

            // Save and GattingLayoutSave share one record shape and differ only in MessageType,
            // which picks the event.
            Send((MessageType.ServerSetting, new { MessageType = "Save", ServerSetting = new { } }),
                (MessageType.ServerSetting, new { MessageType = "GattingLayoutSave", ServerSetting = new { } }));

            var save = raised.Next<ServerSettingEventArgs>();
            Assert.Equal(ShippingSyncModuleInfo.ServerSettingUpdated, save.Name);
            Assert.NotNull(save.Args.ServerSetting);
            Assert.Equal(ShippingSyncModuleInfo.GattingLayoutUpdated, raised.Next<ServerSettingEventArgs>().Name);
        }

        [Fact]
        public void PlainNotificationRaisesItsEventWithEmptyArgs()
        {
            var raised = new RaisedEvents(UacModuleInfo.UacChanged);

            Send((MessageType.Uac, new { }));

            // Assert.Same checks for the shared EventArgs.Empty instance, not just any args
            // without data.
            Assert.Same(System.EventArgs.Empty, raised.Next<System.EventArgs>().Args);
        }

        [Fact]
        public void ConnectionStatusIsRaisedAndMessagesAreDroppedWhileNotConnected()
        {
            var raised = new RaisedEvents(AppConstants.ConnectionStatusChangedEvent, UacModuleInfo.UacChanged);

            // Going disconnected raises ConnectionStatusChangedEvent with the status and message
            // as given.
            ClientEvent.Instance.RaiseConnectionStatus(this, new ConnectionStatusEventArgs(ConnectionStatus.Disconnected, "lost"));
            var (name, args) = raised.Next<ConnectionStatusEventArgs>();
            Assert.Equal(AppConstants.ConnectionStatusChangedEvent, name);
            Assert.Equal((ConnectionStatus.Disconnected, "lost"), (args.Connected, args.Message));

            // Sent while disconnected, so this Uac message must be dropped instead of queued.
            Send((MessageType.Uac, new { }));
            // Half a second for the dropped message to be handled before the connection comes
            // back.
            Thread.Sleep(500);
            // Reconnecting raises ConnectionStatusChangedEvent again. Reading that instead of
            // UacChanged as the next event shows the Uac message was dropped, not held until
            // reconnect.
            ClientEvent.Instance.RaiseConnectionStatus(this, new ConnectionStatusEventArgs(ConnectionStatus.Connected, "back"));
            Assert.Equal(AppConstants.ConnectionStatusChangedEvent, raised.Next<System.EventArgs>().Name);
        }

        [Fact]
        public void WithoutASessionNothingIsRaised()
        {
            var raised = new RaisedEvents(UacModuleInfo.UacChanged, MemberModuleInfo.MemberChanged);

            // Guid.Empty counts as no session, so the Uac message sent now raises nothing.
            ClientEvent.Instance.SessionId = Guid.Empty;
            Send((MessageType.Uac, new { }));
            ClientEvent.Instance.SessionId = m_sessionId;
            Send((MessageType.Member, new { }));

            // MemberChanged being the first event shows that the earlier UacChanged was dropped,
            // not delayed.
            Assert.Equal(MemberModuleInfo.MemberChanged, raised.Next<System.EventArgs>().Name);
        }

        [Fact]
        public void MessagesBeforeLoadingFinishesAreHeldUntilCheckQueuedMessages()
        {
            var raised = new RaisedEvents(UacModuleInfo.UacChanged, MemberModuleInfo.MemberChanged);

            // A Note has no PropertiesChanged case: that message fails alone, and the rest of the queue is still raised.
            Global.Global.IsFinishedLoading = false;
            // While loading is unfinished, both messages are queued instead of raised.
            Send((MessageType.Note, new { MessageType = "PropertiesChanged", ListView = new { } }), (MessageType.Uac, new { }));
            Global.Global.IsFinishedLoading = true;
            // With loading finished, a new message is raised at once, ahead of the ones still
            // queued.
            Send((MessageType.Member, new { }));
            Assert.Equal(MemberModuleInfo.MemberChanged, raised.Next<System.EventArgs>().Name);

            // Queued messages are replayed only on this call, not when IsFinishedLoading turns
            // true.
            ClientEvent.Instance.CheckQueuedMessages();
            Assert.Equal(UacModuleInfo.UacChanged, raised.Next<System.EventArgs>().Name);
        }

        [Fact]
        public void MalformedBatchDoesNotThrow()
        {
            // A truncated JSON array; the test passes only if no exception escapes ReceiveMessage.
            ClientEvent.Instance.ReceiveMessage("[{\"MessageType\": ");
        }
    }
}
