/*
 * Exports pending change records and blob files for a remote client as XML files in the LOG
 * folder. WriteMobileLogFiles first runs CreateBlobFiles, which turns this device's pending INF
 * descriptors into LOG files with the blob bytes embedded where possible. It then reads CHANGES
 * rows in one transaction, raises each State below 10 by 10 to mark it exported, and serializes
 * the whole list into one log file.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using MHSingleton;
using WNClassLibrary;
using QuaneNo.Records;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.PlattformExtensions;

namespace JALVORO.Engine.SyncWorker
{
	/// <summary>
	/// Kapselt den Datenbanktransfer für die Datenbank (Update des Clients, oder bei neuer Datenbank)
	/// </summary>
	public class WorkerWriteLogFilesMobile : DbConnectionBase
	{
		/// <summary>
		/// Zugriffslock für ein concurrency-sicheres Umnaming der BlobFiles (bei mehreren gleichzeitigen Internet-Clients)
		/// </summary>
		private static readonly object BlobFileLock = new object();

		/// <summary>
		/// Z.Z. zu setzen um bei mehreren Datenbanken den Sender Statusnachrichten mitzuteilen
		/// </summary>
		private StatusEventHandler sh;

		public WorkerWriteLogFilesMobile(DbController cont) : base(cont)
		{
		}

		/// <summary>
		/// Z.Z. zu setzen um bei mehreren Datenbanken den Sender Statusnachrichten mitzuteilen
		/// </summary>
		protected StatusEventHandler Sh => (sh ?? (sh = Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler));

		/// <summary>
		/// Schreibt die Logfiles für den Remote-Client
		/// </summary>
		/// <returns>true bei Erfolg</returns>
		public bool WriteMobileLogFiles(bool forNewDatabase)
		{
			try
			{
				if (Ctrl.IsInDemo)
					return false;
				CreateBlobFiles();
				var tbChange = new TablesChanges(DevInfo.Config.IsPc);
				var td = tbChange.GetTableDescription("CHANGES");
				var logRecordSaver = new RecordList<RecordChange>();
				if (forNewDatabase)
				{
					// For a new database rows already exported (State 10 to 19) are written again
					// but left unchanged; a row with State 5 becomes 15.
					td.SqlCondition = "WHERE State<20";
				}
				using (var dv = DbConn.OpenDataConnection())
				{
					if (dv == null)
						return false;
					using (IDataTransaction dt = dv.GetDataTransaction(false))
					{
						dt.Fill(td, logRecordSaver);
						// With no rows no file is written and the method returns false.
						if (logRecordSaver.Count > 0)
						{
							try
							{
								foreach (var ch in logRecordSaver)
								{
									if (ch.State < 10)
									{
										ch.State += 10;
										dt.PostUpdates(td, ch);
									}
								}
								var serializer = new XmlSerializer(logRecordSaver.GetType());
								// The flag passed to CreateLogfileName is true for a new database
								// or on a server.
								using (TextWriter writer = new StreamWriter(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), DataExchange.CreateLogfileName((forNewDatabase || DevInfo.IsServer), DevInfo.Config.DeviceName) + ".xml")))
								{
									serializer.Serialize(writer, logRecordSaver);
								}
								Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(20, "Schreiben des Logfiles"));
							}
							catch (Exception e)
							{
								SingletonProvider<MhErrorLogger>.Instance.Add(e);
								// Undoes the State increments when writing the file fails, so the
								// rows are picked up again next time.
								dt.Rollback();
								return false;
							}
						}
					}
					return logRecordSaver.Count > 0;
				}


			}
			catch (Exception ex)
			{
				Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-20, "Fehler beim Schreiben des Logfiles", null, ex));
				SingletonProvider<MhErrorLogger>.Instance.Add(ex);
				return false;
			}
		}

		/// <summary>
		/// Erstellen der BlobFiles für den Mobilen Client
		/// </summary>
		private void CreateBlobFiles()
		{
			var logPath = new DirectoryInfo(Path.Combine(DevInfo.Config.DataPath, "INF"));
			// Static lock, so concurrent workers never move or rewrite the same descriptor twice.
			lock (BlobFileLock)
			{
				foreach (var fiLogOrg in logPath.GetFiles("1_" + DevInfo.Config.DeviceName + "_DAT_*.xml"))
				{
					try
					{
						RecordBlobDaten br;
						using (StreamReader reader = new StreamReader(fiLogOrg.FullName))
						{
							var serlog = new XmlSerializer(typeof(RecordBlobDaten));
							br = (RecordBlobDaten)serlog.Deserialize(reader);
						}
						string datfile = Path.Combine(Path.Combine(DevInfo.Config.DataPath, "DAT"), br.Filename);
						string outfile = Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"),
							"1_" + DevInfo.Config.DeviceName + "_DAT_" + br.Id + ".xml");
						// Image files and blobs that cannot be found are passed on as plain
						// descriptors without Data.
						if (datfile.IsImagefile() || BlobFileFinder.GetBlobfile(Path.Combine(DevInfo.Config.DataPath, "DAT"), br.Id?.ToString(), datfile, br.Name) == null)
						{
							fiLogOrg.MoveTo(outfile);
							continue;
						}
						try
						{
							br.Data = datfile.SaveToByteArray();
							var serblobs = new XmlSerializer(br.GetType());
							using (StreamWriter writer = new StreamWriter(outfile))
							{
								serblobs.Serialize(writer, br);
							}
							// The INF descriptor is removed only after the LOG copy with the data
							// is written; if writing fails it is moved unchanged instead.
							fiLogOrg.Delete();
						}
						catch
						{
							fiLogOrg.MoveTo(outfile);
						}
					}
					catch (Exception ex)
					{
						Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(-20, "Fehler beim Erstellen des Blobfiles", null, ex));
						SingletonProvider<MhErrorLogger>.Instance.Add(ex);
					}
				}
			}
		}
	}
}
