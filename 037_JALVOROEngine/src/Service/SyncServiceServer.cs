using WNClassLibrary;
using MeldaVex.DBLoader;
using JALVORO.BaseClasses;
using JALVORO.Engine.Helper;

namespace JALVORO.Engine.Service
{
	using System.Threading;
	using WNInterfaces;
	using WNWindowsExtensions;

	/// <summary>
	/// Sync Server Service
	/// </summary>
	public class SyncServiceServer : SyncService, ISyncServicePc
	{
		#region private fields

		/// <summary>
		/// SyncAgain
		/// </summary>
		private bool syncAgain;

		private readonly SyncPcTasks pcTasks;
		#endregion

		#region public constructor

		/// <summary>
		/// Instances are created only here, so Initialize always runs after construction.
		/// </summary>
		public static SyncServiceServer NewInstance(DbController ctrl)
		{
			var sync = new SyncServiceServer(ctrl);
			sync.Initialize();
			return sync;
		}

		/// <summary>
		/// Creates a new instance of the Sync-Service_
		/// </summary>
		/// <param name="ctrl"></param>
		private SyncServiceServer(DbController ctrl)
			: base(ctrl)
		{
			this.pcTasks = new SyncPcTasks(ctrl);
		}
		#endregion

		/// <summary>
		/// PcTasks
		/// </summary>
		public ISyncPcTasks PcTasks => this.pcTasks;

		/// <summary>
		/// Rename client name permanently
		/// </summary>
		/// <param name="fullSyncParams">parameters</param>
		public void ChangeDeviceName(FullSyncParams fullSyncParams)
		{
			// Needs at least three selected clients, otherwise indexing throws. Entries that are
			// null give null names.
			this.Sync.AddSyncTask(new SyncTask(SyncTask.ST_CHANGE_DEVICE_NAME, new[] { fullSyncParams.SelectedClients[0]?.Name, fullSyncParams.SelectedClients[1]?.Name, fullSyncParams.SelectedClients[2]?.Name }));
			this.StartSync();
			fullSyncParams.Ok = true;
		}

		/// <summary>
		/// Creates new Device in JALVORO
		/// </summary>
		/// <param name="fullSyncParams"></param>
		/// <returns></returns>
		public bool DeviceAnlegen(FullSyncParams fullSyncParams)
		{
			// Runs task 60 synchronously, so WorkDone is read from that run before the background
			// sync changes it.
			this.Sync.Execute(new SyncTask(60, fullSyncParams));
			fullSyncParams.Ok = this.Sync.SyncState.WorkDone;
			this.StartSync();
			return fullSyncParams.Ok;
		}

		/// <summary>
		/// SendDeviceCommand
		/// </summary>
		/// <param name="command"></param>
		/// <param name="parameter"></param>
		/// <param name="deviceName"></param>
		/// <returns></returns>
		public bool SendDeviceCommand(string command, string parameter, string deviceName)
		{
			this.Sync.AddSyncTask(new SyncTask(58, new[] { command, parameter, deviceName }));
			this.StartSync();
			return true;
		}

		/// <summary>
		/// Will send commands to selected devices
		/// </summary>
		/// <param name="command">the command</param>
		/// <param name="parameter">provided parameter</param>
		/// <param name="fullSyncParams">sync device list</param>
		public void SendDeviceCommand(string command, string parameter, FullSyncParams fullSyncParams)
		{
			foreach (var selectedClient in fullSyncParams.SelectedClients)
			{
				this.Sync.AddSyncTask(new SyncTask(58, new[] { command, parameter, selectedClient.Name }));
				// Each client starts its own sync thread. Overlapping threads return at once
				// because of the lock in InternalStartSync.
				this.StartSync();
			}

			fullSyncParams.Ok = true;
		}

		/// <summary>
		/// Will cancel a running sync process
		/// </summary>
		/// <param name="clientName"></param>
		public void CancelFullSync(string clientName)
		{
			this.Sync.Stop();
		}

		/// <summary>
		/// Will stop the sync srevice
		/// </summary>
		public override void Stop()
		{
			base.Stop();
			this.PcTasks.StoreLogging();
		}

		/// <summary>
		/// Re backup fertig-status for the server
		/// </summary>
		public void RewriteArbeitsStatus()
		{
			// These tasks are queued but not started, so they run on the next timer pass.
			this.Sync.AddSyncTask(new SyncTask(12));
			this.Sync.AddSyncTask(new SyncTask(56));
			this.Sh?.SendServiceMsg(this, new StatusChangedEventArgs { MessId = 1047, Message = "Erledigungsstatus aktualisieren" });
		}

		/// <summary>
		/// Will send the Pdf-Templates in JALVORO
		/// </summary>
		/// <param name="fullSyncParams"></param>
		/// <returns></returns>
		public bool SendPdfVorlagen(FullSyncParams fullSyncParams)
		{
			var dataPdf = this.Ctrl.DataProvider.GetDataModul("DataTransferPdf") as DataModulTransferPdf;
			// Ok is false when the module is missing, before the method returns.
			fullSyncParams.Ok = dataPdf != null;
			if (dataPdf == null)
			{
				return false;
			}

			fullSyncParams.Ok = dataPdf.TransferItems(fullSyncParams);
			return fullSyncParams.Ok;
		}

		/// <summary>
		/// Provides a loading of Vorjahrestermine, if possible
		/// </summary>
		public void RewriteVorjahresTermine()
		{
			this.Sync.AddSyncTask(new SyncTask(57));
			this.Sh?.SendServiceMsg(this, new StatusChangedEventArgs { MessId = 1047, Message = "Vorjahrestermine werden frisch übertragen" });
		}

		/// <summary>
		/// Startet die Synchronisation mit dem Client
		/// </summary>
		protected override bool StartSync()
		{
			// Runs on a background thread so that callers do not block and the process can exit
			// during a sync. The return value does not show whether the sync succeeded.
			new Thread(this.InternalStartSync) { IsBackground = true }.Start();
			return false;
		}

		private void InternalStartSync()
		{
			// Only one sync runs at a time. A start that comes in while a sync is running is
			// dropped, not queued.
			if (Monitor.TryEnter(this.Sync))
			{
				this.StartStopTimer(false);
				try
				{
					this.syncAgain = this.Sync.Synchronize();
				}
				finally
				{
					// A requested redo runs again after 200 ms. After Stop, the interval is
					// tripled.
					this.SyncTimer.Interval = this.syncAgain ? 200 : this.SyncIntervall;
					if (this.Stopped)
					{
						this.SyncTimer.Interval *= 3;
					}

					// The timer is restarted and the lock released even if Synchronize throws.
					this.StartStopTimer(true);
					Monitor.Exit(this.Sync);
				}
			}
		}
	}
}
