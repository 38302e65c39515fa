using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Common;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Event
{
	/// <summary>
	///     Provides the common functionality of the Event service.
	/// </summary>
	/// <typeparam name="TListView">
	///     The list view information of the entity.
	/// </typeparam>
	/// <remarks>
	/// This service controls the time interval and message count to
	/// publish the saved or deleted information to the forms.
	/// </remarks>
	public class ClientEventPublishService<TListView> : IClientEventPublishService<TListView>
	{
		#region Fields

		// to control the logging information.
		private readonly ILogger logger;

		//for saved or updated list view records
		private readonly EntityType _entityType;

		private readonly IList<TListView> _savedOrUpdatedList;

		private readonly EventWaitHandle _savedOrUpdatedSignal;

		private Thread _savedOrUpdatedThread;

		private readonly object _savedOrUpdatedLock;

		//for deleted list view records
		private readonly IList<TListView> _deletedList;

		private readonly EventWaitHandle _deletedSignal;

		private Thread _deletedThread;

		private readonly object _deletedLock;



		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the ClientEventPublishService class.
		/// </summary>
		/// <param name="entityType">The entity type.</param>
		public ClientEventPublishService(EntityType entityType)
		{
			logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

			// initialize lock objects.
			_savedOrUpdatedLock = new object();
			_deletedLock = new object();

			_entityType = entityType;

			//for saved or updated list view records
			_savedOrUpdatedList = new List<TListView>();
			// AutoResetEvent releases one wait per Set, and several Sets before a wait count as
			// one. Batching relies on this, since many adds need only one wake-up.
			_savedOrUpdatedSignal = new AutoResetEvent(initialState: false);

			//for deleted list view records
			_deletedList = new List<TListView>();
			_deletedSignal = new AutoResetEvent(initialState: false);
		}
		#endregion

		#region interface

		/// <summary>
		/// Starts the listener of this event publish service.
		/// </summary>
		public void Start()
		{
			//for saved or updated list view records
			_savedOrUpdatedThread = new Thread(Work)
			{
				Name = $"ListView_SaveOrUpdate_Publish_Thread_{_entityType}",
				IsBackground = true
			};
			// The event name is what the module raises to the forms. The arg type string is used
			// only in log text.
			PublishWorkerArgs workArguments = new PublishWorkerArgs(_savedOrUpdatedSignal, "modifyClicked", $"{EventArgType.ListViewGridDataSource}", _savedOrUpdatedList, _savedOrUpdatedLock);
			_savedOrUpdatedThread.Start(workArguments);

			//for deleted list view records
			_deletedThread = new Thread(Work)
			{
				Name = $"ListView_Delete_Publish_Thread_{_entityType}",
				IsBackground = true
			};
			workArguments = new PublishWorkerArgs(_deletedSignal, "deleteClicked", $"{EventArgType.ListViewRowData}", _deletedList, _deletedLock);
			_deletedThread.Start(workArguments);

		}

		/// <summary>
		/// Stops the listener of this event publish service.
		/// </summary>
		public void Stop()
		{
			// Start must have run first, otherwise these threads are null. Each thread is joined
			// before the next is aborted, so both workers have ended when Stop returns.
			var name = _savedOrUpdatedThread.Name;
			_savedOrUpdatedThread.Abort();
			_savedOrUpdatedThread.Join();
			logger.LogDebug($"Thread: {name} is aborted.");

			name = _deletedThread.Name;
			_deletedThread.Abort();
			_deletedThread.Join();
			logger.LogDebug($"Thread: {name} is aborted.");
		}

		/// <summary>
		/// Publishes the list view object of saved or updated event.
		/// </summary>
		/// <param name="listView">The list view entity to be published.</param>
		public void PublishSavedOrUpdatedEvent(TListView listView)
		{
			using (TimedLock.Lock(_savedOrUpdatedLock))
			{
				_savedOrUpdatedList.Add(listView);
			}

			// The item is added under the lock first, then the signal is set, so the worker always
			// finds it. The count here is read outside the lock and may already be stale.
			logger.LogInformation($"_savedOrUpdatedList count: {_savedOrUpdatedList.Count}");
			logger.LogInformation($"got saved or updated signal for {_entityType} list view");
			_savedOrUpdatedSignal.Set();
		}

		/// <summary>
		/// Publishes the list view object of deleted event.
		/// </summary>
		/// <param name="listView">The list view entity to be deleted.</param>
		public void PublishDeletedEvent(TListView listView)
		{
			using (TimedLock.Lock(_deletedLock))
			{
				_deletedList.Add(listView);
			}

			// Same order as for saves: add under the lock, then signal.
			logger.LogInformation($"_deletedList count: {_deletedList.Count}");
			logger.LogInformation($"got deleted signal for {_entityType} list view");
			_deletedSignal.Set();
		}
		#endregion

		#region private implementation
		private void Work(object obj)
		{
			DateTime? startTime = null;
			PublishWorkerArgs workArguments = (PublishWorkerArgs)obj;
			EventWaitHandle signal = workArguments.GetSignal();
			while (true)
			{
				try
				{
					signal.WaitOne();
					DateTime utcNow = DateTime.UtcNow;
					if (!startTime.HasValue)
					{
						startTime = utcNow;
					}

					var elapsed = utcNow - startTime.Value;
					logger.LogDebug($"in the thread: time elapsed: {elapsed.TotalSeconds} seconds");
					// A batch is held until MessageMaxCachedTime has passed since its first
					// signal. Each new signal within MessageTimeCheckInterval extends the wait.
					// With a max of 5 and an interval of 1, a steady stream publishes about every
					// 5 seconds. A single change publishes after about 1 second of quiet.
					if (elapsed < TimeSpan.FromSeconds(Global.Global.MessageMaxCachedTime))
					{
						logger.LogDebug($"time elapsed is smaller than setting. waiting {Global.Global.MessageTimeCheckInterval} seconds.");
						if (signal.WaitOne(TimeSpan.FromSeconds(Global.Global.MessageTimeCheckInterval)))
						{
							// The wait above consumed the signal, so it is set again. The next
							// pass then returns at once and rechecks the elapsed time against the
							// same startTime.
							signal.Set();
							continue;
						}

						logger.LogDebug("time elapsed reached settings.");
					}

					IList<TListView> list;
					// The items are copied and cleared under the lock, and the event is raised
					// outside it. Publishers are never blocked while the forms handle the batch.
					using (TimedLock.Lock(workArguments.GetLock()))
					{
						list = new List<TListView>(workArguments.GetViews());
						workArguments.GetViews().Clear();
					}

					logger.LogDebug($"startTime: {startTime}");
					// Resetting here makes the next signal open a new batch window.
					startTime = null;
					// The list can be empty. A signal set after its item was already drained by
					// the previous batch wakes the worker with nothing to send.
					if (list.Count > 0)
					{
						logger.LogInformation($"publishing event: {_entityType} for {workArguments.GetEventArgType()} list view with count: {list.Count}");
						using (new MeasureExecutionTime($"create and publish UI event list for {_entityType} with event: {workArguments.GetEventArgType()}; count: {list.Count}"))
						{
							ModuleInfoCollection.DefaultModule.RaiseSupportedEvent(workArguments.GetEventName(), this, new ListViewEventArgs<TListView>(list));
						}
					}
				}
				catch (ThreadAbortException ex)
				{
					// Without ResetAbort the abort would be rethrown at the end of the catch.
					// Breaking instead ends the loop, which lets Join in Stop return.
					Thread.ResetAbort();
					logger.LogError(ex, "Thread: {name} got ThreadAbortException.", Thread.CurrentThread.Name);
					break;
				}
				catch (Exception ex)
				{
					logger.LogError(ex, "Thread: {name} got Exception.", Thread.CurrentThread.Name);
					// The short pause and the re-set signal make the loop retry rather than block
					// in WaitOne. Items already copied out of the list are not put back.
					Thread.Sleep(TimeSpan.FromMilliseconds(100.0));
					signal.Set();
				}
			}
		}

		private class PublishWorkerArgs
		{
			private readonly EventWaitHandle signal;

			private readonly string eventName;

			private readonly string eventArgType;

			private readonly IList<TListView> list;

			private readonly object lockObject;

			public PublishWorkerArgs(EventWaitHandle signal, string eventName, string eventArgType, IList<TListView> list, object lockObject)
			{
				this.signal = signal;
				this.eventName = eventName;
				this.eventArgType = eventArgType;
				this.list = list;
				this.lockObject = lockObject;
			}

			public EventWaitHandle GetSignal()
			{
				return signal;
			}

			public string GetEventName()
			{
				return eventName;
			}

			public string GetEventArgType()
			{
				return eventArgType;
			}

			public IList<TListView> GetViews()
			{
				return list;
			}

			public object GetLock()
			{
				return lockObject;
			}
		}
		#endregion
	}
}
