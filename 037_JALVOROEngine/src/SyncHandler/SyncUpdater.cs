/*
 * Sync handler for update and database-request tasks. Task 7 checks for updates through the
 * CommunicationHandler module. Task 4 reads the server table and hands it to the controller. Task
 * 50 writes a request file asking for a database export for one user. Table descriptions come from
 * a TablesChanges set built for PC or mobile, and other tasks return false so the executer tries
 * the next handler.
 */
using System;
using System.IO;
using System.Text;
using WNClassLibrary;
using ValreVio;
using WNInterfaces;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.PlattformExtensions;
using JALVORO.Engine.SyncWorker;

namespace JALVORO.Engine.SyncHandler
{
	public class SyncUpdater : SyncBase
	{
		#region private fields

		private readonly TableCollection tableDefinition;

		/// <summary>
		/// Communicationhandler
		/// </summary>
		private CommunicationHandler communicationhandler;
		#endregion

		#region public constructor

		public SyncUpdater(ControllerBase cont)
			: base(cont)
		{
			this.tableDefinition = new TablesChanges(DevInfo.Config.IsPc);
		}
		#endregion

		#region protected properties

		/// <summary>
		/// Communicationhandler
		/// </summary>
		protected CommunicationHandler Communicationhandler => this.communicationhandler ?? (this.communicationhandler = this.Ctrl.DataProvider.GetDataModul("CommunicationHandler") as CommunicationHandler);

		/// <summary>
		/// DbConn
		/// </summary>
		protected IDbConnectionModul DbConn => this.Controller?.DbConnection;
		#endregion

		#region protected methods

		protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
		{
			switch (syncTask.TaskId)
			{
				case 7:
					// On Windows Embedded CE, the database version is checked before looking for
					// updates.
					if (MHWinExtensions.GetOsType() == MHWinExtensions.OsType.WinEmbeddedCE)
					{
						// to be sure, if the update comes from a DvD
						this.CheckDbVersion();
					}

					this.SyncState.WorkDone = this.Communicationhandler.CheckUpdates();
					return true;
				case 50:
					// The task parameter is cast to RecordAnwender, and returning true marks the
					// task as handled.
					this.RequestDatabase(syncTask.TaskParams as RecordAnwender);
					this.SyncState.WorkDone = true;
					return true;
				case 4:
					this.CheckServerName();
					this.SyncState.WorkDone = true;
					return true;
			}

			return false;
		}
		#endregion

		#region private methods

		/// <summary>
		/// CheckServerName
		/// </summary>
		private void CheckServerName()
		{
			// --- Keine Anwenderliste, da nur Methode im Server verwendet wird - RecordAnwender wird nur für Parameter verwendet! ---
			var idata = new RecordList<RecordAnwender>();

			var table = this.tableDefinition.GetTableDescription("SERVER");
			this.DbConn.QuickFill(table, idata);
			// The list is placed in ExchangeObject and also passed to action 161, so the
			// controller can reach it both ways.
			this.Controller.ExchangeObject = idata;
			this.Controller.HandleAction(161, idata);
		}

		/// <summary>
		/// RequestDatabase
		/// </summary>
		/// <param name="dieserAnwender"></param>
		private void RequestDatabase(RecordAnwender dieserAnwender)
		{
			if (!this.Controller.IsInDemo)
			{
				("RequestDatabase:" + dieserAnwender.Name + ";").SaveToFile(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), "0_" + dieserAnwender.Name + "_" + DateTime.Today.ToString("yyyyMMdd") + ".new"), (Encoding)null);
			}
		}

		/// <summary>
		/// CheckDbVersion
		/// </summary>
		private void CheckDbVersion()
		{
			var dataKzA = new RecordList<RecordKennung>();
			dataKzA.Clear();
			this.DbConn.QuickFill(this.tableDefinition.GetTableDescription("OPTIONSDBVERSION"), dataKzA);
			// falls keine Datei vorhanden ist - Export immer anfordern!
			if (dataKzA.Count == 0)
			{
				this.RequestDatabase(DevInfo.DbLoader.DieserAnwender);
				return;
			}

			// Only the first row's Name is compared as a version: "3.2.9" triggers a request,
			// while "3.3.0" or later does not.
			if (dataKzA[0].Name.GetVersionNumber() < "3.3.0".GetVersionNumber())
			{
				this.RequestDatabase(DevInfo.DbLoader.DieserAnwender);
			}
		}
		#endregion
	}
}
