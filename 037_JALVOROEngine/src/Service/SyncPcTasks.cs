namespace JALVORO.Engine.Service
{
	using MeldaVex.DBLoader;
	using JALVORO.BaseClasses;

	/// <summary>
	/// Tasks für PC functionalities
	/// </summary>
	public class SyncPcTasks : ISyncPcTasks
	{
		/// <summary>
		/// history logging
		/// </summary>
		private ModulStatusLog logging;

		/// <summary>
		/// Holds the controller and reads the logging module lazily through Logging.
		/// </summary>
		public SyncPcTasks(DbController ctrl) => this.Ctrl = ctrl;

		public ModulStatusLog Logging => this.logging ?? (this.logging = this.Ctrl.DataProvider.GetDataModul("StatusEntryLogger") as ModulStatusLog);

		public void StoreLogging()
		{
			var xmlLog = new DataModulXmlLog(this.Ctrl);
			// Entries are confirmed as stored only after the XML write succeeds, so a failed write
			// keeps them for the next attempt.
			if (xmlLog.StoreXmlLog(this.Logging.GetUnstoredList()))
			{
				this.Logging.ConfirmStorage();
			}
		}

		/// <summary>
		/// Will load the history data
		/// </summary>
		/// <param name="dates">the time span</param>
		public void LoadHistory(WNClassLibrary.TwoDates dates)
		{
			// first store cache
			this.StoreLogging();
			var xmlLog = new DataModulXmlLog(this.Ctrl);
			xmlLog.LoadXmlLog(this.Logging.Entries, dates.FirstDate, dates.SecondDate);
			this.Logging.RefreshGroups();
			this.Ctrl.InvokeNotifyChange(208, null);
		}

		private DbController Ctrl { get; }
	}
}
