using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Accounting.Database.Global;
using PELDEBEX.Client.Framework.Accounting.Global;
using PELDEBEX.Client.Framework.Calendar;
using PELDEBEX.Client.Framework.Client.Global;
using PELDEBEX.Client.Framework.Collaboration.Chat.Global;
using PELDEBEX.Client.Framework.Common;
using PELDEBEX.Client.Framework.Communication.Global;
using PELDEBEX.Client.Framework.Default;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Default.Types;
using PELDEBEX.Client.Framework.Email.Action.EventArgs;
using PELDEBEX.Client.Framework.Email.Global;
using PELDEBEX.Client.Framework.Finder.ExportColumn.Global;
using PELDEBEX.Client.Framework.ImExport.OlEmailsIm.EventArgs;
using PELDEBEX.Client.Framework.Log.Spider.Global;
using PELDEBEX.Client.Framework.ManageColumn.CustomColumn.Global;
using PELDEBEX.Client.Framework.Member.Global;
using PELDEBEX.Client.Framework.Notification.Global;
using PELDEBEX.Client.Framework.Opportunity.Global;
using PELDEBEX.Client.Framework.People.Global;
using PELDEBEX.Client.Framework.People.Ticket.Global;
using PELDEBEX.Client.Framework.Project.Global;
using PELDEBEX.Client.Framework.QuickBooks;
using PELDEBEX.Client.Framework.Roster.Global;
using PELDEBEX.Client.Framework.Sales.Global;
using PELDEBEX.Client.Framework.Scan.LogPanel.EventArgs;
using PELDEBEX.Client.Framework.Settings.Global;
using PELDEBEX.Client.Framework.Shipping.DockIn.Global;
using PELDEBEX.Client.Framework.Shipping.Global;
using PELDEBEX.Client.Framework.Shipping.LoadDetail.Global;
using PELDEBEX.Client.Framework.Shipping.Preference.EventArgs;
using PELDEBEX.Client.Framework.Sms.Global;
using PELDEBEX.Client.Framework.Social.Facebook.EventArgs;
using PELDEBEX.Client.Framework.Task.Global;
using PELDEBEX.Client.Framework.Uac.Global;
using PELDEBEX.Client.Framework.Utils.Common.SaveHandler.Global;
using PELDEBEX.Client.Framework.View.Note.Global;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Framework.Main.Shell.EventArgs;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;
using PELDEBEX.Client.Framework.Note.Global;
using PELDEBEX.Client.Framework.Synchronization.EventArgs;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Core;
using PELDEBEX.ServerCluster.Server;
using PELDEBEX.ServerCluster.Email;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Infrastructure;
using PELDEBEX.ServerCluster.Message;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.ServerCluster.Relation;
using PELDEBEX.ServerCluster.Scan;
using PELDEBEX.ServerCluster.Sync.QuickBooks;
using PELDEBEX.Utils.Common;
using PELDEBEX.Utils.Json;


namespace PELDEBEX.Client.Access.Event
{
    [Serializable]
    public class ClientEvent : MarshalByRefObject, IMessageReceiver
    {
        private static readonly ILogger m_logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        private IClientEventPublishService<NoteListView> m_noteEventPublishService;
        private IClientEventPublishService<TaskListView> m_taskEventPublishService;
        private IClientEventPublishService<OpportunityListView> m_opportunityEventPublishService;
        private IClientEventPublishService<PhoneListView> m_phoneEventPublishService;
        private IClientEventPublishService<InvoiceBaseListView> m_invoiceEventPublishService;
        private IClientEventPublishService<SavedSearchListView> m_savedSearchEventPublishService;
        private IClientEventPublishService<SMSMainListView> m_smsMainEventPublishService;

        private static readonly ClientEvent m_instance = new ClientEvent();
        public static ClientEvent Instance
        {
            get { return m_instance; }
        }

        private readonly ISet<ClientEventArgs> m_unProcessedMessage;

        private ClientEvent()
        {
            m_unProcessedMessage = new HashSet<ClientEventArgs>();

            m_noteEventPublishService = new ClientEventPublishService<NoteListView>(EntityType.Note);
            m_noteEventPublishService.Start();

            m_taskEventPublishService = new ClientEventPublishService<TaskListView>(EntityType.Task);
            m_taskEventPublishService.Start();

            m_opportunityEventPublishService = new ClientEventPublishService<OpportunityListView>(EntityType.Opportunity);
            m_opportunityEventPublishService.Start();

            m_phoneEventPublishService = new ClientEventPublishService<PhoneListView>(EntityType.Phone);
            m_phoneEventPublishService.Start();

            m_invoiceEventPublishService = new ClientEventPublishService<InvoiceBaseListView>(EntityType.Invoice);
            m_invoiceEventPublishService.Start();

            m_savedSearchEventPublishService = new ClientEventPublishService<SavedSearchListView>(EntityType.SavedSearch);
            m_savedSearchEventPublishService.Start();

            m_smsMainEventPublishService = new ClientEventPublishService<SMSMainListView>(EntityType.SMSMain);
            m_smsMainEventPublishService.Start();
        }

        public void Stop()
        {
            m_noteEventPublishService.Stop();
            m_taskEventPublishService.Stop();
            m_opportunityEventPublishService.Stop();
            m_phoneEventPublishService.Stop();
            m_invoiceEventPublishService.Stop();
            m_savedSearchEventPublishService.Stop();
            m_smsMainEventPublishService.Stop();
        }

        private Guid m_sessionId;
        public Guid SessionId
        {
            get { return m_sessionId; }
            set { m_sessionId = value; }
        }

        public void ReceiveMessage(string message)
        {
            if (SessionId == Guid.Empty)
            {
                return;
            }

            try
            {
                var clientEventArgs = JsonUtils.FromJson<IList<ClientEventArgs>>(message);

                if (!Global.Global.IsFinishedLoading)
                {
                    foreach (var eventArg in clientEventArgs)
                    {
                        m_unProcessedMessage.Add(eventArg);
                    }
                    return;
                }

                m_logger.LogInformation("FireEvent total message, message count {MessageCount}", clientEventArgs.Count);
                
                Task.Factory.StartNew(() => FireEvent(clientEventArgs));
                //client events is for passive connection, should always be invoked. launch another task to handle the message
                //for some reason, sometimes client do not finish start up, e.g. user switch to standby, or tablet behavior

            }
            catch (Exception ex)
            {
                m_logger.LogError(ex, "ReceiveMessage failed");
            }
        }

        public void CheckQueuedMessages()
        {
            new Thread(CheckQueuedMessagesSync) {Name = "CheckQueuedMessages", IsBackground = true }.Start();
        }

        private void CheckQueuedMessagesSync()
        {
            foreach (var eventArg in m_unProcessedMessage)
            {
                TryFireEvent(eventArg);
            }
        }

        private void FireEvent(IList<ClientEventArgs> clientEventArgs)
        {
            foreach (var eventArg in clientEventArgs)
            {
                m_logger.LogInformation("FireEvent, message type {MessageType}", eventArg.MessageType);
                TryFireEvent(eventArg);
            }
        }

        // One failing message is logged and does not stop the rest of its batch or queue.
        private void TryFireEvent(ClientEventArgs eventArg)
        {
            try
            {
                FireEvent(eventArg);
            }
            catch (Exception ex)
            {
                m_logger.LogError(ex, "FireEvent failed, message type {MessageType}", eventArg.MessageType);
            }
        }
        
        private void FireEvent(ClientEventArgs message)
        {
            if (message == null)
            {
                return;
            }

            if (IfConnected != ConnectionStatus.Connected)
            {
                return;
            }
            
            if (message.MessageType == MessageType.Scan)
            {
                var scanRecord = JsonUtils.FromJson<ScanClientRecord>(message.Content);
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent("Scan", this, new ScanEventArgs(scanRecord.ScanLong));
                return;
            }

            {
                if (message.MessageType == MessageType.Email)
                {
                    var emailRecord = JsonUtils.FromJson<EmailClientRecord>(message.Content);
                    var allNewEmailEventArgs = new List<NewEmailEventArgs>();
                    foreach (var eachItem in emailRecord.Items)
                    {
                        var newEmailEventArgs = new NewEmailEventArgs(eachItem.ItemNew.Direction, eachItem.ItemNew.IsKnown, eachItem.Email, eachItem.ItemNew.IsRead, eachItem.ItemNew.Timestamp)
                        {
                            UpdatedCalendar = eachItem.Calendar,
                        };

                        allNewEmailEventArgs.Add(newEmailEventArgs);
                        m_logger.LogDebug("ReceiveMessage, email subject: {Subject}", newEmailEventArgs.Email?.Subject);
                    }

                    Actions.PerformAction("NewEmailListViewExtend", "FireNewEmailEventImplement", this, new NewEmailEventArgsList(allNewEmailEventArgs));

                    return;
                }
            }

            //Phone client event
            {
                if (message.MessageType == MessageType.Phone)
                {
                    var phoneMessage = JsonUtils.FromJson<PhoneMessage>(message.Content);

                    if (Global.Global.ShowInternalPhoneCalls ||
                        phoneMessage.ListView.CallerNumber.Length > 4 ||
                        phoneMessage.ListView.CalleeNumber.Length > 4
                        )
                    {
                        switch (phoneMessage.MessageType)
                        {
                            case EntityMessageType.Save:
                            case EntityMessageType.SaveWithoutArchive:
                                m_phoneEventPublishService.PublishSavedOrUpdatedEvent(phoneMessage.ListView);
                                break;
                            case EntityMessageType.Delete:
                                m_phoneEventPublishService.PublishDeletedEvent(phoneMessage.ListView);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }

                    return;
                }
            }

            if (message.MessageType == MessageType.ClientHostingRecord)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(AppConstants.ClientHostingRecordLocalChanged, this, EventArgs.Empty);
                return;
            }
            if (message.MessageType == MessageType.Project)
            {
                var projectRecord = JsonUtils.FromJson<ProjectClientRecord>(message.Content);
                var syncProjectArgs = new SynchronizeProjectArgs(projectRecord) {UserId = Global.Global.LoginUserId};
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(ProjectModuleInfo.SynchronizeChanged, this, syncProjectArgs);
                return;

            }

            if (message.MessageType == MessageType.Contact)
            {
                var contactRecord = JsonUtils.FromJson<ContactClientRecord>(message.Content);
                var syncContactArgs = new SynchronizeContactArgs(contactRecord, Global.Global.LoginUserId);
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(PeopleModuleInfo.ContactSynchronizeChanged, this, syncContactArgs);
                return;
            }

            if (message.MessageType == MessageType.ActiveContact)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(PeopleModuleInfo.ColleaguesOnLineEventName, this, EventArgs.Empty);
                return;
            }

            if (message.MessageType == MessageType.Company)
            {
                var companyRecord = JsonUtils.FromJson<CompanyClientRecord>(message.Content);
                var syncCompanyArgs = new SynchronizeCompanyArgs(companyRecord, Global.Global.LoginUserId);
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(PeopleModuleInfo.CompanySynchronizeChanged, this, syncCompanyArgs);
                return;

            }

            if (message.MessageType == MessageType.PsTask)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(PsTaskModuleInfo.SynchronizeChangedEventName, this, EventArgs.Empty);
                return;
            }

            {
                if (message.MessageType == MessageType.ItemSync)
                {
                    var itemSyncRecord = JsonUtils.FromJson<ItemSyncRecord>(message.Content);
                    var syncEvent = new SyncEventArgs(itemSyncRecord);
                    ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(SyncModuleInfo.Synchronize, this, syncEvent);
                    return;
                }
            }
            {
                if (message.MessageType == MessageType.OlEmailImport)
                {
                    var emailImportRecord = JsonUtils.FromJson<EmailImportProgressRecord>(message.Content);
                    var importMailEventArgs = new ImportEmailProgressEventArgs(emailImportRecord);
                    ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(ImExportModuleInfo.ImportEmailProgress, this, importMailEventArgs);
                    return;
                }
            }

            {
                if (message.MessageType == MessageType.Logout)
                {
                    var loginRecord = JsonUtils.FromJson<ClientLoginRecord>(message.Content);
                    if (loginRecord.SessionId != SessionId)
                    {
                        ReLoginDetected?.Invoke(this, loginRecord);
                        var reloginArgs = new ReloginArgs(loginRecord);
                        ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(AppConstants.ReloginRequest, this, reloginArgs);
                        return;
                    }
                }
                else if (message.MessageType == MessageType.ClientLicense)
                {
                    var licenseRecord = JsonUtils.FromJson<ClientLicenseRecord>(message.Content);
                    ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(AppConstants.LicenseUpdateEvent, this, new LicenseUpdatedArgs(licenseRecord.IsValidLicense, licenseRecord.IsAddRipLicense));
                    return;
                }
                else if (message.MessageType == MessageType.ClientBackup)
                {
                    var backupRecord = JsonUtils.FromJson<ClientBackupRecord>(message.Content);
                    ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(AppConstants.ClientBackupUpdateEvent, this, new BackupStatusUpdatedArgs(backupRecord.IsSuccessful, backupRecord.BackupTime));
                    return;
                }
                else if (message.MessageType == MessageType.NewVersion)
                {
                    var newVersionRecord = JsonUtils.FromJson<NewVersionClientRecord>(message.Content);
                    ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(AppConstants.NewVersionAvailableEvent, this, new NewVersionAvailableArgs(newVersionRecord.Product, newVersionRecord.Version));
                    return;
                }
            }

            if (message.MessageType == MessageType.Category)
            {
                var categoryRecord = JsonUtils.FromJson<CategoryClientRecord>(message.Content);
                var syncCategoryArgs = new SynchronizeCategoryArgs(categoryRecord);
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(SettingsModuleInfo.CategorySynchronizeChanged, this, syncCategoryArgs);
                return;

            }

            if (message.MessageType == MessageType.EntityRelation)
            {
                var entityRelationRecord = JsonUtils.FromJson<EntityRelationClientRecord>(message.Content);
                var syncEntityRelationArgs = new SynchronizeEntityRelationArgs(entityRelationRecord);
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RelationModuleInfo.EntityRelationSynchronizeChanged, this, syncEntityRelationArgs);
                return;

            }

            {
                if (message.MessageType == MessageType.Calendar)
                {
                    var calendarRecord = JsonUtils.FromJson<CalendarClientRecord>(message.Content);
                    var syncCalendarArgs = new SynchronizeCalendarArgs(calendarRecord.MessageType, calendarRecord.OwnerUserId, calendarRecord.Calendar);
                    ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(CalendarModuleInfo.CalendarSynchronizeChanged, this, syncCalendarArgs);
                    return;
                }
            }

            {
                if (message.MessageType == MessageType.Task)
                {
                    var taskMessage = JsonUtils.FromJson<TaskMessage>(message.Content);

                    switch (taskMessage.MessageType)
                    {
                        case EntityMessageType.Save:
                        case EntityMessageType.SaveWithoutArchive:
                            m_taskEventPublishService.PublishSavedOrUpdatedEvent(taskMessage.ListView);
                            break;
                        case EntityMessageType.Delete:
                            m_taskEventPublishService.PublishDeletedEvent(taskMessage.ListView);
                            break;
                        case EntityMessageType.PropertiesChanged:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(TaskModuleInfo.PropertiesChanged, this, new ListViewEventArgs<TaskListView>(taskMessage.ListView));
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    return;
                }
            }

            if (message.MessageType == MessageType.RefreshTask)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(TaskModuleInfo.RefreshTaskList, this, EventArgs.Empty);
                return;
            }

            else if (message.MessageType == MessageType.Todo)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(TaskModuleInfo.TodoDataChanged, this, EventArgs.Empty);
                return;
            }

            else if (message.MessageType == MessageType.SocNote)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(ChatModuleInfo.SocialNoteMessageChanged, this, EventArgs.Empty);
                return;
            }
            else if (message.MessageType == MessageType.Chat)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(ChatModuleInfo.LocalClientLastMessageReceivedDateTimeChanged, this, EventArgs.Empty);
                return;
            }

            {
                if (message.MessageType == MessageType.Opportunity)
                {
                    var opportunityMessage = JsonUtils.FromJson<OpportunityMessage>(message.Content);
                    
                    switch (opportunityMessage.MessageType)
                    {
                        case EntityMessageType.Save:
                        case EntityMessageType.SaveWithoutArchive:
                            m_opportunityEventPublishService.PublishSavedOrUpdatedEvent(opportunityMessage.ListView);
                            break;
                        case EntityMessageType.Delete:
                            m_opportunityEventPublishService.PublishDeletedEvent(opportunityMessage.ListView);
                            break;
                        case EntityMessageType.PropertiesChanged:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(OpportunityModuleInfo.PropertiesChanged, this, new ListViewEventArgs<OpportunityListView>(opportunityMessage.ListView));
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    return;
                }
            }

            if (message.MessageType == MessageType.OpportunityStatus)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(OpportunityModuleInfo.StatusChanged, this, EventArgs.Empty);
                return;
            }

            else if (message.MessageType == MessageType.OpportunityNote)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(OpportunityModuleInfo.NotesChanged, this, EventArgs.Empty);
                return;
            }
           
            else if (message.MessageType == MessageType.OpportunityFollowup)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(OpportunityModuleInfo.FollowupsChanged, this, EventArgs.Empty);
                return;
            }

            {
                if (message.MessageType == MessageType.Rosters)
                {
                    var rosterMessage = JsonUtils.FromJson<RosterMessage>(message.Content);

                    switch (rosterMessage.MessageType)
                    {
                        case EntityMessageType.Save:
                        case EntityMessageType.SaveWithoutArchive:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RosterModuleInfo.RosterChanged, this, 
                                new ListViewEventArgs<RosterListView>(rosterMessage.ListView));
                            break;
                        case EntityMessageType.Delete:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RosterModuleInfo.RosterDeleted, this, 
                                new ListViewEventArgs<RosterListView>(rosterMessage.ListView));
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    return;
                }
            }

            if (message.MessageType == MessageType.Poll)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(PollModuleInfo.PollChanged, this, EventArgs.Empty);
                return;
            }

            else if (message.MessageType == MessageType.Pending)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(PendingModuleInfo.PendingChanged, this, EventArgs.Empty);
                return;
            }

            else if (message.MessageType == MessageType.PendingReview)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(PendingReviewModuleInfo.PendingReviewChanged, this, EventArgs.Empty);
                return;
            }

            {
                if (message.MessageType == MessageType.Gathering)
                {
                    var gatheringMessage = JsonUtils.FromJson<GatheringMessage>(message.Content);

                    switch (gatheringMessage.MessageType)
                    {
                        case EntityMessageType.Save:
                        case EntityMessageType.SaveWithoutArchive:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RosterModuleInfo.RosterChanged, this, 
                                new ListViewEventArgs<GatheringListView>(gatheringMessage.ListView));
                            break;
                        case EntityMessageType.Delete:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RosterModuleInfo.RosterDeleted, this, 
                                new ListViewEventArgs<GatheringListView>(gatheringMessage.ListView));
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    return;
                }
            }
            
            {
                if (message.MessageType == MessageType.Invoice)
                {
                    var invoiceMessage = JsonUtils.FromJson<InvoiceBaseMessage>(message.Content);

                    switch (invoiceMessage.MessageType)
                    {
                        case EntityMessageType.Save:
                        case EntityMessageType.SaveWithoutArchive:
                            m_invoiceEventPublishService.PublishSavedOrUpdatedEvent(invoiceMessage.ListView);
                            break;
                        case EntityMessageType.Delete:
                            m_invoiceEventPublishService.PublishDeletedEvent(invoiceMessage.ListView);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    return;
                }
            }

            if (message.MessageType == MessageType.InvoiceItem)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(AccountingModuleInfo.InvoiceItemChanged, this, EventArgs.Empty);
                return;
            }

            if (message.MessageType == MessageType.ExportColumn)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(ExportColumnModuleInfo.ExportColumnChanged, this, EventArgs.Empty);
                return;
            }

            if (message.MessageType == MessageType.CustomColumn)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(CustomColumnModuleInfo.CustomColumnChanged, this, EventArgs.Empty);
                return;
            }

            if (message.MessageType == MessageType.Member)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(MemberModuleInfo.MemberChanged, this, EventArgs.Empty);
                return;
            }

            if (message.MessageType == MessageType.Notification)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(NotificationModuleInfo.NotificationChanged, this, EventArgs.Empty);
                return;
            }

            {
                if (message.MessageType == MessageType.InvoiceCompany)
                {
                    var invoiceCompanyArgs = new InvoiceCompanyEventArgs(JsonUtils.FromJson<InvoiceCompany>(message.Content));
                    ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(AccountingModuleInfo.InvoiceCompanyChanged, this, invoiceCompanyArgs);
                    return;
                }
            }

            {
                if (message.MessageType == MessageType.Waybill)
                {
                    var waybillMessage = JsonUtils.FromJson<WaybillMessage>(message.Content);

                    switch (waybillMessage.MessageType)
                    {
                        case EntityMessageType.Save:
                        case EntityMessageType.SaveWithoutArchive:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RosterModuleInfo.RosterChanged, this, new ListViewEventArgs<WaybillListView>(waybillMessage.ListView));
                            break;
                        case EntityMessageType.Delete:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RosterModuleInfo.RosterDeleted, this, new ListViewEventArgs<WaybillListView>(waybillMessage.ListView));
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    return;
                }
            }

            if (message.MessageType == MessageType.WaybillChargeCode)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RosterModuleInfo.ChargeCodeChanged, this, EventArgs.Empty);
                return;
            }

            if (message.MessageType == MessageType.DockIn)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(DockInModuleInfo.DockInChanged, this, EventArgs.Empty);
                return;
            }

            if (message.MessageType == MessageType.LoadDetail)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(LoadDetailModuleInfo.LoadDetailChanged, this, EventArgs.Empty);
                return;
            }

            {
                if (message.MessageType == MessageType.Ticket)
                {
                    var ticketMessage = JsonUtils.FromJson<TicketMessage>(message.Content);

                    switch (ticketMessage.MessageType)
                    {
                        case EntityMessageType.Save:
                        case EntityMessageType.SaveWithoutArchive:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RosterModuleInfo.RosterChanged, this, new ListViewEventArgs<TicketListView>(ticketMessage.ListView));
                            break;
                        case EntityMessageType.Delete:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RosterModuleInfo.RosterDeleted, this, new ListViewEventArgs<TicketListView>(ticketMessage.ListView));
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    return;
                }
            }

            if (message.MessageType == MessageType.EntityTrack)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(EntityTrackModuleInfo.EntityTrackChanged, this, EventArgs.Empty);
                return;
            }

            else if (message.MessageType == MessageType.DateTimeField)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(ScheduledDateTimeModuleInfo.DateTimeFieldChanged, this, EventArgs.Empty);
                return;
            }

            else if (message.MessageType == MessageType.OrderType)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(OrderTypeModuleInfo.OrderTypeChanged, this, EventArgs.Empty);
                return;
            }

            {
                if (message.MessageType == MessageType.Note)
                {
                    var noteMessage = JsonUtils.FromJson<NoteMessage>(message.Content);

                    switch (noteMessage.MessageType)
                    {
                        case EntityMessageType.Save:
                        case EntityMessageType.SaveWithoutArchive:
                            m_noteEventPublishService.PublishSavedOrUpdatedEvent(noteMessage.ListView);
                            break;
                        case EntityMessageType.Delete:
                            m_noteEventPublishService.PublishDeletedEvent(noteMessage.ListView);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    return;
                }
            }

            if (message.MessageType == MessageType.NoteCategory)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(NoteModuleInfo.NoteCategoryChanged, this, EventArgs.Empty);
                return;
            }
            else if (message.MessageType == MessageType.SaleOrder)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RosterInfo.SaleOrderChanged, this, EventArgs.Empty);
                return;
            }
            else if (message.MessageType == MessageType.SaleOrderLayout)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RosterInfo.SaleOrderLayoutChanged, this, EventArgs.Empty);
                return;
            }

            {
                if (message.MessageType == MessageType.NoteSettings)
                {
                    var noteSettings = JsonUtils.FromJson<NoteSettings>(message.Content);
                    ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(NoteModuleInfo.NoteSettingsChanged, this, new NoteSettingsEventArgs(noteSettings));
                    return;
                }
            }
            
            {
                if (message.MessageType == MessageType.Relation)
                {
                    var relationMessage = JsonUtils.FromJson<RelationMessage>(message.Content);
                    
                    var entitiesList = new List<Entity> { relationMessage.Entity };
                    switch (relationMessage.MessageType)
                    {
                        case RelationMessageType.Auto:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RelationModuleInfo.RelationChanged, this, 
                                new RelationEventArgs(relationMessage.Entity, relationMessage.ItemType, relationMessage.ItemIds));
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(MainModuleInfo.RefreshEntity, this, new RefreshEntityArgs(entitiesList));
                            break;
                        case RelationMessageType.Manual:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(RelationModuleInfo.RelationChangedManual, this, 
                                new RelationEventArgs(relationMessage.Entity, relationMessage.ItemType, relationMessage.ItemIds));
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(MainModuleInfo.RefreshEntity, this, new RefreshEntityArgs(entitiesList));
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    return;
                }
            }

            {
                if (message.MessageType == MessageType.ServerSetting)
                {
                    var serverSettingMessage = JsonUtils.FromJson<ServerSettingMessage>(message.Content);
                    switch (serverSettingMessage.MessageType)
                    {
                        case ServerSettingMessageType.Save:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(ShippingSyncModuleInfo.ServerSettingUpdated, this, new ServerSettingEventArgs(serverSettingMessage.ServerSetting));
                            break;
                        case ServerSettingMessageType.GattingLayoutSave:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(ShippingSyncModuleInfo.GattingLayoutUpdated, this, new ServerSettingEventArgs(serverSettingMessage.ServerSetting));
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    return;
                }
            }
            
            if (message.MessageType == MessageType.WayPoint)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(ShippingModuleInfo.WayPointChanged, this, EventArgs.Empty);
                return;
            }

            else if (message.MessageType == MessageType.OlService)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(OutlookModuleInfo.OlServiceChanged, this, EventArgs.Empty);
                return;
            }

            if (message.MessageType == MessageType.Uac)
            {
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(UacModuleInfo.UacChanged, this, EventArgs.Empty);
                return;
            }

            {
                if (message.MessageType == MessageType.QuickBooks)
                {
                    var quickBooksMessage = JsonUtils.FromJson<QuickBooksMessage>(message.Content);
                    switch (quickBooksMessage.QuickBooksMessageType)
                    {
                        case QuickBooksMessageType.Progress:
                            ModuleInfoCollection.DefaultModule.RaiseSupportedEventAsync(AppConstants.QuickBooksProgress, this, new QuickBooksProgressEventArgs(quickBooksMessage.RequestProgress));
                            break;
                    }
                    return;
                }
            }

            if (message.MessageType == MessageType.RefreshEntity)
            {
                var refreshEntityMessage = JsonUtils.FromJson<RefreshEntityMessage>(message.Content);
                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(MainModuleInfo.RefreshEntity, this, new RefreshEntityArgs(refreshEntityMessage.Entities));
                return;
            }

            {
                if (message.MessageType == MessageType.SavedSearch)
                {
                    var savedSearchMessage = JsonUtils.FromJson<SavedSearchMessage>(message.Content);
                    switch (savedSearchMessage.MessageType)
                    {
                        case EntityMessageType.Save:
                        case EntityMessageType.SaveWithoutArchive:
                            m_savedSearchEventPublishService.PublishSavedOrUpdatedEvent(savedSearchMessage.ListView);
                            break;
                        case EntityMessageType.Delete:
                            m_savedSearchEventPublishService.PublishDeletedEvent(savedSearchMessage.ListView);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    return;
                }
            }

            {
                if (message.MessageType == MessageType.SMSMain)
                {
                    var smsMainMessage = JsonUtils.FromJson<SMSMainMessage>(message.Content);
                    switch (smsMainMessage.MessageType)
                    {
                        case EntityMessageType.Save:
                        case EntityMessageType.SaveWithoutArchive:
                            m_smsMainEventPublishService.PublishSavedOrUpdatedEvent(smsMainMessage.ListView);
                            break;
                        case EntityMessageType.Delete:
                            m_smsMainEventPublishService.PublishDeletedEvent(smsMainMessage.ListView);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    return;
                }
            }
            
            {
                if (message.MessageType == MessageType.SMSChat)
                {
                    ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(SmsModuleInfo.MessageChanged, this, EventArgs.Empty);
                    return;
                }
            }
        }

        public ConnectionStatus IfConnected { get; private set; }
        public void RaiseConnectionStatus(object sender, ConnectionStatusEventArgs e)
        {
            using (TimedLock.Lock(m_reconnectLock))
            {
                IfConnected = e.Connected;
                m_logger.LogInformation("RaiseConnectionStatus: Connected {Connected}, Message: {Message}", e.Connected, e.Message);

                ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(AppConstants.ConnectionStatusChangedEvent, this, e);
            }
        }

        public event EventHandler<ClientLoginRecord> ReLoginDetected;

        private static readonly object m_reconnectLock = new object();

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
