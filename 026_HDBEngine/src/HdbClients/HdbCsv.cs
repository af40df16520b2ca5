/*
 * Exports boiler data to a text file instead of a web service, delegating checks and line
 * formatting to a per-country factory. ConnectToWebService must succeed first: it creates the
 * factory, opens the file in ISO-8859-1 (overwriting it) and writes the header. SyncKessel then
 * appends one line per boiler, or one per measurement in measurement-only mode, and FinishSync
 * closes the file. Fetching changes or data sheets is not supported and returns false or null.
 */
using HDB.Engine.HdbHandler;
using HDB.Engine.HdbInterfaces;
using HDB.Engine.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WNClassLibrary;
using ValreVio;
using QuaneNo.Records.Anlage;
using QuaneNo.Records.Anlage.EntityEnhanced;
using WNInterfaces;

namespace HDB.Engine.HdbClients
{
	public class HdbCsv : HdbBase, IDisposable
	{
		private HdbCsvLandFactory landFactory;
		private StreamWriter streamWriter;

		internal HdbCsv(IHdbStamm hdbstamm)
			: base(hdbstamm)
		{
		}

		public override sealed bool GetAnlageDatenblatt(HdbChanges change)
		{
			return false;
		}

		public override List<HdbChanges> GetChanges(DateTime? abDatum, Decimal blockNr)
		{
			return null;
		}

		public override bool ConnectToWebService(Zugangsdaten zugangsDaten, HdbBase.SyncModus syncMode)
		{
			if (!base.ConnectToWebService(zugangsDaten, syncMode))
				return false;
			this.landFactory = new HdbCsvLandFactory(zugangsDaten, this.HdbStamm);
			// A null file means no target was chosen; the factory may explain why in ErrorMessage.
			FileInfo fileName = this.landFactory.GetFileName(syncMode);
			bool flag;
			if (fileName != null)
			{
				try
				{
					Encoding iso88591 = Encoding.GetEncoding("ISO-8859-1");
					this.streamWriter = new StreamWriter(fileName.FullName, false, iso88591);
					// AutoFlush writes each line to disk immediately, so lines already written
					// survive a later failure.
					this.streamWriter.AutoFlush = true;
					this.AddHeader();
					flag = true;
				}
				catch (Exception ex)
				{
					this.NotifyStateChange(0, -18, ex.Message, "File " + fileName.FullName + " kann nicht geschrieben werden", "Datei in Verwendung");
					flag = false;
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(this.landFactory.ErrorMessage))
					this.NotifyStateChange(0, -18, this.landFactory.ErrorMessage, this.landFactory.ErrorMessage, "Keine Datei ausgewählt");
				return false;
			}
			return flag;
		}

		public override bool SyncKessel(RecordKessel d)
		{
			if (this.SyncMode == HdbBase.SyncModus.NurMessung)
			{
				if (d == null || !d.Messungen.Any())
					return false;
				// Stops at the first measurement that fails a check or yields an empty line; lines
				// written before it stay in the file.
				foreach (RecordMessung messung in d.Messungen)
				{
					if (!this.landFactory.CheckRecord(d, messung))
						return false;
					string input = this.landFactory.CreateRecord(d, messung);
					if (string.IsNullOrEmpty(input))
						return false;
					this.streamWriter.WriteLine(input);
				}
			}
			else
			{
				if (!this.landFactory.CheckRecord(d))
					return false;
				string input = this.landFactory.CreateRecord(d, this.SyncMode);
				if (string.IsNullOrEmpty(input))
					return false;
				this.streamWriter.WriteLine(input);
			}
			return true;
		}

		public override void FinishSync()
		{
			this.streamWriter?.Close();
			this.streamWriter?.Dispose();
			// Nulling the writer keeps a later Dispose from touching the closed stream.
			this.streamWriter = (StreamWriter)null;
		}

		public bool AddHeader()
		{
			string header = this.landFactory.AddHeader(this.SyncMode);
			this.streamWriter.WriteLine(header);
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (!disposing)
				return;
			this.streamWriter?.Close();
			this.streamWriter?.Dispose();
		}
	}
}
