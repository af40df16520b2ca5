/*
 * Runs the sync cycle. A FIFO queue of SyncTask items is filled with a fixed list of task ids,
 * filtered by per-task minute intervals. Each task is then offered to a chain of handler modules
 * in registration order until one accepts it. Tasks queued from outside through AddSyncTask run
 * before the regular ones added in the same cycle. Synchronize drives one cycle and returns
 * whether a handler asked for another run soon; SyncServiceServer then reschedules after 200 ms.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using MHSingleton;
using WNClassLibrary;
using WNInterfaces;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.SyncHandler
{
	public class SyncTaskExecuter : SyncBase
	{
		#region private fields

		/// <summary>
		/// _synqQueue der Auftragsliste
		/// </summary>
		private ConcurrentQueue<SyncTask> syncQueue;

		/// <summary>
		/// _syncHandlerList will take all the Handler
		/// </summary>
		private readonly List<SyncBase> syncHandlerList = new List<SyncBase>();

		/// <summary>
		/// SyncIntervalls
		/// </summary>
		private readonly List<SyncIntervall> syncIntervalls = new List<SyncIntervall>();

		#endregion

		#region public constructor and destructor

		public SyncTaskExecuter(ControllerBase cont) : base(cont)
		{
			this.LoadSyncHandler();
			this.LoadSyncIntervall();
			// SyncQueue creates the queue lazily; setting the field to null later discards pending
			// tasks.
			this.syncQueue = null;
		}

		#endregion

		#region public properties

		/// <summary>
		/// SyncQueue
		/// </summary>
		public ConcurrentQueue<SyncTask> SyncQueue => this.syncQueue ?? (this.syncQueue = new ConcurrentQueue<SyncTask>());

		#endregion

		#region public methods

		/// <summary>
		/// AddSyncTask
		/// </summary>
		/// <param name="syncTask"></param>
		public void AddSyncTask(SyncTask syncTask) => this.SyncQueue.Enqueue(syncTask);

		/// <summary>
		/// Execute
		/// </summary>
		/// <param name="syncTask"></param>
		public void Execute(SyncTask syncTask)
		{
			foreach (var syncHandler in this.syncHandlerList)
			{
				// The first handler whose Execute returns true owns the task and later handlers
				// never see it, which is why the executer registers itself first.
				if (syncHandler.Execute(this, syncTask))
				{
					this.SyncState.WorkDone = syncHandler.SyncState.WorkDone;
					var sinfo = this.syncIntervalls.FirstOrDefault(p => p.TaskId == syncTask.TaskId);
					if (sinfo != null)
					{
						// Storing DateTime.Today, whose hour is 0, instead of the current time
						// makes EnqueueTask treat the task as due again on the next cycle.
						sinfo.LastSync = syncHandler.SyncState.ResetLastSync ? DateTime.Today : DateTime.Now;
					}

					if (!syncHandler.SyncState.RedoSync)
					{
						break;
					}

					// RedoSync is only ever set to true here. ExecuteTaskQueue resets it at the
					// start of each run, so Synchronize reports whether any task in that run asked
					// for a repeat.
					this.SyncState.RedoSync = true;
					break;
				}
			}
		}

		/// <summary>
		/// Sync
		/// </summary>
		/// <returns></returns>
		public bool Synchronize()
		{
			this.LoadTaskList();
			this.ExecuteTaskQueue();
			return this.SyncState.RedoSync;
		}

		/// <summary>
		/// Stop
		/// </summary>
		public override void Stop()
		{
			base.Stop();
			// The executer sits in its own handler list, so it is skipped here to avoid calling
			// its Stop a second time.
			foreach (var syncHandler in this.syncHandlerList)
			{
				if (syncHandler != this)
				{
					syncHandler.Stop();
				}
			}
		}
		#endregion

		#region protected methods

		/// <summary>
		/// InternalExecute
		/// </summary>
		/// <param name="taskExecuter"></param>
		/// <param name="syncTask"></param>
		/// <returns></returns>
		protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
		{
			if (syncTask.TaskId == 1)
			{
				foreach (var syncIntervall in this.syncIntervalls)
				{
					// Task 1 sets every LastSync to today's midnight, whose hour is 0, so each
					// task with a positive interval is queued on the next LoadTaskList.
					syncIntervall.LastSync = DateTime.Today;
				}

				this.SyncState.WorkDone = true;
				return true;
			}

			return false;
		}
		#endregion

		#region private methods

		/// <summary>
		/// ExecuteTaskQueue
		/// </summary>
		private void ExecuteTaskQueue()
		{
			try
			{
				this.SyncState.RedoSync = false;
				while (this.SyncQueue.TryDequeue(out var syncTask))
				{
					this.Ctrl.DoEvents();
					if (this.Stopped)
					{
						this.Sh.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2004, Message = "Sync abgebrochen" });
						// Nulling the field discards all pending tasks; the next access to
						// SyncQueue creates an empty queue.
						this.syncQueue = null;
						break;
					}

					this.Sh.SendProgressMsg(this, new StatusChangedEventArgs { MessId = 1053, WorkFlowKey = syncTask.TaskId.ToString() });
					this.Execute(syncTask);
				}

				this.Sh.SendProgressMsg(this, new StatusChangedEventArgs { MessId = 2001, Message = "Sync ruhend" });
			}
			catch (Exception ex)
			{
				// An exception ends the loop, and tasks not yet dequeued stay queued for the next
				// cycle.
				SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error);
			}
		}

		private void LoadTaskList()
		{
			// Queue order is execution order. The standard tasks are appended after anything
			// already queued, with PC-only and server-only tasks placed at fixed positions.
			lock (this.SyncQueue)
			{
				this.EnqueueTask(2, null);
				if (DevInfo.Config.IsPc)
				{
					this.EnqueueTask(4, null);
				}

				if (DevInfo.IsServer)
				{
					this.EnqueueTask(6, null);
				}

				this.EnqueueTask(7, null);
				if (DevInfo.IsServer)
				{
					this.EnqueueTask(8, null);
				}

				this.EnqueueTask(9, null);
				this.EnqueueTask(10, null);
				if (DevInfo.Config.IsPc)
				{
					this.EnqueueTask(12, null);
					this.EnqueueTask(13, null);
					this.EnqueueTask(14, null);
				}

				this.EnqueueTask(15, null);
				this.EnqueueTask(16, null);
				this.EnqueueTask(17, null);
				this.EnqueueTask(18, null);
				this.EnqueueTask(19, null);
				if (DevInfo.IsServer)
				{
					this.EnqueueTask(20, DevInfo.DbLoader.DieserAnwender);
					this.EnqueueTask(21, null);
					this.EnqueueTask(22, null);
				}

				// Alle Clients
				if (!DevInfo.Config.IsPc)
				{
					this.EnqueueTask(23, null);
				}
			}
		}

		/// <summary>
		/// EnqueueTask
		/// </summary>
		/// <param name="taskId"></param>
		/// <param name="parameter"></param>
		private void EnqueueTask(int taskId, object parameter)
		{
			var taskInterval = this.syncIntervalls.FirstOrDefault(p => p.TaskId == taskId);
			if (taskInterval == null)
			{
				this.SyncQueue.Enqueue(new SyncTask(taskId, parameter));
			}
			else if (taskInterval.MinutesIntervall > 0)
			{
				// A task is due when the hour of its LastSync is 0 or its interval has passed.
				// With 60 minutes and LastSync 10:15, it is queued at 11:20 but not at 11:00.
				// Tasks with -1, here 2 and 4, are never queued by this method and run only when
				// added through AddSyncTask.
				if (taskInterval.LastSync.Hour == 0 || taskInterval.LastSync.AddMinutes(taskInterval.MinutesIntervall) < DateTime.Now)
				{
					this.SyncQueue.Enqueue(new SyncTask(taskId, parameter));
				}
			}
		}

		/// <summary>
		/// LoadSyncIntervall
		/// </summary>
		private void LoadSyncIntervall()
		{
			this.syncIntervalls.Add(new SyncIntervall(2, -1));
			this.syncIntervalls.Add(new SyncIntervall(4, -1));
			// Intervals are in minutes: 600 means at most once every ten hours, and -1 turns off
			// the scheduled run.
			this.syncIntervalls.Add(new SyncIntervall(6, 600));
			this.syncIntervalls.Add(new SyncIntervall(7, 600));
			this.syncIntervalls.Add(new SyncIntervall(8, 600));
			this.syncIntervalls.Add(new SyncIntervall(9, 60));
			this.syncIntervalls.Add(new SyncIntervall(10, 60));
			this.syncIntervalls.Add(new SyncIntervall(16, 120));
			this.syncIntervalls.Add(new SyncIntervall(23, 60));
		}

		/// <summary>
		/// LoadSyncHandler
		/// </summary>
		private void LoadSyncHandler()
		{
			this.AddSyncHandler(this);
			// Modules are looked up by name; AddSyncHandler skips any that is absent or is not a
			// SyncBase.
			this.AddSyncHandler(this.Ctrl.DataProvider.GetDataModul("SyncApplyChanges") as SyncBase);
			this.AddSyncHandler(this.Ctrl.DataProvider.GetDataModul("SyncBroadcaster") as SyncBase);
			this.AddSyncHandler(this.Ctrl.DataProvider.GetDataModul("SyncCleanup") as SyncBase);
			this.AddSyncHandler(this.Ctrl.DataProvider.GetDataModul("SyncCommunicator") as SyncBase);
			this.AddSyncHandler(this.Ctrl.DataProvider.GetDataModul("SyncDbFileHandler") as SyncBase);
			this.AddSyncHandler(this.Ctrl.DataProvider.GetDataModul("SyncDbPrepare") as SyncBase);
			this.AddSyncHandler(this.Ctrl.DataProvider.GetDataModul("SyncLogExchange") as SyncBase);
			this.AddSyncHandler(this.Ctrl.DataProvider.GetDataModul("SyncPdfHandler") as SyncBase);
			this.AddSyncHandler(this.Ctrl.DataProvider.GetDataModul("SyncWriteLogFiles") as SyncBase);
			this.AddSyncHandler(this.Ctrl.DataProvider.GetDataModul("SyncUpdater") as SyncBase);
		}

		/// <summary>
		/// AddSyncHandler
		/// </summary>
		/// <param name="syncHandler"></param>
		private void AddSyncHandler(SyncBase syncHandler)
		{
			if (syncHandler != null)
			{
				this.syncHandlerList.Add(syncHandler);
			}
		}
		#endregion
	}
}
