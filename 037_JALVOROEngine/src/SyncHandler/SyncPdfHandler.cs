/*
 * Sync handler for PDF report files that serves two tasks. On the server, task 22 imports every
 * PDF in the DAT folder through the DataTransferPdf module. On non-PC devices, task 23 writes
 * changed report blobs as XML into the LOG folder and queues task 17. The list of changed reports
 * is read and rewritten on each run, so its entries carry over between runs. Any other task
 * returns false, so the executer offers it to the next handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MHSingleton;
using WNClassLibrary;
using QuaneNo.Records;
using WNInterfaces;
using MeldaVex.DBLoader;
using MeldaVex.PlattformExtensions;

namespace JALVORO.Engine.SyncHandler
{
	public class SyncPdfHandler : SyncBase
	{
		#region private fields

		/// <summary>
		/// IsLicencedPdf
		/// </summary>
		private readonly bool isLicencedPdf = false;

		private IDataModulTransferPdf dataPdf;

		#endregion

		#region public constructor

		public SyncPdfHandler(ControllerBase cont)
			: base(cont)
		{
			// The licence is read only when the configuration implements IBeldadexConfiguration;
			// otherwise PDF import stays disabled.
			if (DevInfo.Config is IBeldadexConfiguration win)
			{
				this.isLicencedPdf = win.IsLicenced("PdfBefunde", true);
			}
			else
			{
				this.isLicencedPdf = false;
			}
		}
		#endregion

		#region protected properties

		/// <summary>
		/// DataPdf
		/// </summary>
		protected IDataModulTransferPdf DataPdf => this.dataPdf ?? (this.dataPdf = (this.Ctrl.DataProvider.GetDataModul("DataTransferPdf") as IDataModulTransferPdf));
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
			if (syncTask.TaskId == 22 && DevInfo.IsServer)
			{
				return this.ReadPcPdfFiles();
			}

			return syncTask.TaskId == 23 && !DevInfo.Config.IsPc && this.ResendChangedPdfFiles(taskExecuter);
		}
		#endregion

		#region private methods

		/// <summary>
		/// ResendChangedPdfFiles
		/// </summary>
		/// <param name="syncTaskExecuter"></param>
		/// <returns></returns>
		private bool ResendChangedPdfFiles(SyncTaskExecuter syncTaskExecuter)
		{
			var befundlist = HlpBefundListe.GetChangedBefunde(DevInfo.Config.DataPath);
			// A null list means there is nothing to check; returning false reports the task as not
			// handled.
			if (befundlist == null)
			{
				return false;
			}
			var rememberlist = new List<BefundChanges>();
			try
			{
				var resend = false;
				foreach (var befund in befundlist)
				{
					var fi = BlobFileFinder.GetBlobfile(Path.Combine(DevInfo.Config.DataPath, "DAT"), befund.Id.ToString(), befund.Filename, befund.Name);
					if (fi != null && fi.Exists)
					{
						if (fi.LastWriteTime > befund.LastAccess)
						{
							try
							{
								this.PrepareForSend(befund, fi);
								resend = true;
							}
							catch (Exception ex)
							{
								SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
								// The report keeps its old LastAccess and stays in the list, so it
								// is sent again on the next run.
								rememberlist.Add(befund);
								continue;
							}
						}

						// A report stays in the list only while its LastAccess lies within the
						// last three hours. For example, a report sent now whose file was written
						// five hours ago gets a LastAccess five hours back and is dropped. A
						// report whose blob file is missing is dropped as well.
						if (befund.LastAccess > DateTime.Now.AddHours(-3.0))
						{
							rememberlist.Add(befund);
						}
					}
				}

				if (resend)
				{
					syncTaskExecuter.AddSyncTask(new SyncTask(17));
				}
			}
			finally
			{
				// Writing the list in finally saves the kept entries even when the loop throws.
				HlpBefundListe.WriteNewBefundList(DevInfo.Config.DataPath, rememberlist);
			}

			return true;
		}

		/// <summary>
		/// PrepareForSend
		/// </summary>
		/// <param name="befund"></param>
		/// <param name="fi"></param>
		private void PrepareForSend(BefundChanges befund, FileInfo fi)
		{
			var fname = Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), "1_" + DevInfo.Config.DeviceName + "_DAT_" + befund.Id + ".xml");
			if (File.Exists(fname))
			{
				File.Delete(fname);
			}

			// write xml
			var record = new RecordBlobDaten { Id = befund.Id, Objekt = befund.Objekt, Datum = fi.LastWriteTime, Name = befund.Name, Filename = fi.Name, Extension = fi.Extension, Data = fi.FullName.SaveToByteArray() };

			var xs = new System.Xml.Serialization.XmlSerializer(record.GetType());
			using (var writer = new StreamWriter(fname))
			{
				xs.Serialize(writer, record);
			}

			// LastAccess moves forward only after the XML is written, so a failed write leaves the
			// report due for resending.
			befund.LastAccess = fi.LastWriteTime;
		}

		/// <summary>
		/// ReadPcPdfFiles
		/// </summary>
		/// <returns></returns>
		private bool ReadPcPdfFiles()
		{
			if (!DevInfo.IsServer)
			{
				return true;
			}

			var dirInfo = new DirectoryInfo(Path.Combine(DevInfo.Config.DataPath, "DAT"));
			var fileInfoList = dirInfo.GetFiles("*.pdf").ToList();
			// Without the licence no PDF is imported, yet the task still returns true and counts
			// as handled.
			if (!this.isLicencedPdf && fileInfoList.Any())
			{
				Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(6, "PDF-Befunde nicht freigeschaltet! - PDF-Datei wird NICHT importiert"));
				return true;
			}

			foreach (var fi in fileInfoList)
			{
				// WorkDone is set for each file even when the DataPdf module is absent; an empty
				// folder leaves it unchanged.
				this.SyncState.WorkDone = true;
				this.DataPdf?.SaveBefundBlob(fi);
			}

			return true;
		}
		#endregion
	}
}
