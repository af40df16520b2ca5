/*
 * Formats one boiler measurement as a fixed-format export line of 16 columns and checks beforehand
 * that the boiler and measurement carry the fields the line needs. Each column's text is appended
 * with no separator, so the numeric format strings fix each column's width. Validation and record
 * creation both write their outcome back onto the records: errors go into Hdberrmess with status
 * "2", and a successful line stamps Hdbdatum and status "3". CheckRecord(d, messung) is meant to
 * run before CreateRecord, since unchecked nullable values are written as zero.
 */
using HDB.Engine.HdbInterfaces;
using HDB.Engine.Properties;
using System;
using System.Linq;
using System.Text;
using ValreVio;
using QuaneNo.Records.Anlage;
using QuaneNo.Records.Anlage.CalcHandler;
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace HDB.Engine.HdbClients
{
	public static class HclItalien
	{
		private const int COLUMNCOUNT = 16;

		public static string CreateHeader(WNInterfaces.Zugangsdaten zugangsdaten)
		{
			return "Kontrolleur------------" + zugangsdaten.Kehrgebiet;
		}

		public static string CreateRecord(RecordKessel d, RecordMessung messung)
		{
			StringBuilder columns = new StringBuilder();
			// The column count is fixed at 16 here; GetColumn returns "" for any other index.
			for (int columnIndex = 0; columnIndex < 16; ++columnIndex)
			{
				try
				{
					// A throwing column, for example from the CalcValue conversions, aborts the
					// whole line rather than leaving a gap.
					AppendData(columns, GetColumn(columnIndex, d, messung));
				}
				catch (Exception ex)
				{
					((EEmission)messung).Hdberrmess = ex.Message;
					((EEmission)messung).Hdbstatus = "2";
					return (string)null;
				}
			}
			((EEmission)messung).Hdberrmess = (string)null;
			((EEmission)messung).Hdbdatum = new DateTime?(DateTime.Now);
			((EEmission)messung).Hdbstatus = "3";
			// Formatting uses the current culture, so decimal commas become points, e.g. an O2 of
			// 5.3 printed "05,3" ends up "05.3".
			return columns.Replace(',', '.').ToString();
		}

		private static void AppendData(StringBuilder sb, string data)
		{
			if (data == null)
				data = "";
			sb.Append(data);
		}

		/// <summary>
		/// A null measurement or one without Datum yields null for every column, which AppendData
		/// turns into "".
		/// </summary>
		private static string GetColumn(int i, RecordKessel d, RecordMessung messung)
		{
			// With no boiler the columns yield their caption texts instead of values.
			bool flag = d == null;
			if (messung == null || !((EEmission)messung).Datum.HasValue)
				return (string)null;
			// Fuel type "F" passes 11 to the CO and NOx reference calculations, every other case
			// (including no boiler) passes 3.
			int num = !flag && ((EFeuerstaette)d).Brennstoffart == "F" ? 11 : 3;
			switch (i)
			{
				case 0:
					if (!flag)
						return HclItalien.InternalLoadAnlNr(d);
					return "Anlagencode";
				case 1:
					return !flag ? "001" : "1. Messung oder 2. Messung";
				case 2:
					if (!flag)
						return ((EEmission)messung).Datum.Value.ToString("ddMMyyyy");
					return "Datum";
				case 3:
					return !flag ? "1" : "Grundlast/Volllast";
				case 4:
					if (!flag)
						return ((EEmission)messung).Ok == "J" ? "1" : "0";
					return "Messergebnis positiv";
				case 5:
					return !flag ? HdbConvertItalien.ConvertBrst(((EFeuerstaette)d).Brennstofftyp) : "Brennstoff";
				case 6:
					if (!flag)
						return string.Format("{0:000}", (object)((EEmission)messung).Em_abgastemp.GetValueOrDefault());
					return "Abgastemperatur";
				case 7:
					if (!flag)
						return string.Format("{0:00}", (object)((EEmission)messung).Em_heizraumtemp.GetValueOrDefault());
					return "Raumtemperatur";
				case 8:
					if (!flag)
						return string.Format("{0:00.0}", (object)((EEmission)messung).Em_o2.GetValueOrDefault());
					return "O2";
				case 9:
					if (!flag)
						return string.Format("{0:0000}", (object)messung.CalcValue.CoBezug(num).CoToMg().GetValueOrDefault());
					return "CO";
				case 10:
					if (!flag)
						return string.Format("{0:0000}", (object)messung.CalcValue.NoxBezug(num).NoxToMg().GetValueOrDefault());
					return "NO";
				case 11:
					if (!flag)
						return string.Format("{0:00.0}", (object)((EEmission)messung).Em_co2.GetValueOrDefault());
					return "CO2";
				case 12:
					if (!flag)
						return string.Format("{0:00.0}", (object)((EEmission)messung).Verlust.GetValueOrDefault());
					return "Abgasverlust";
				case 13:
					if (!flag)
						return string.Format("{0:000}", (object)((EEmission)messung).Em_h2otemp.GetValueOrDefault());
					return "Kesseltemperatur";
				case 14:
					if (!flag)
						return string.Format("{0:0}", (object)((EEmission)messung).Em_russzahl.GetValueOrDefault());
					return "Russzahl";
				case 15:
					return !flag ? "-00000000" : "Öltest";
				default:
					return "";
			}
		}

		/// <summary>
		/// Prefers Anlnr, falls back to Anlagennummer, then left-pads with zeros to six characters:
		/// "123" becomes "000123"; longer values stay unchanged.
		/// </summary>
		private static string InternalLoadAnlNr(RecordKessel d)
		{
			string anlnr = ((EFeuerstaette)d).Anlnr ?? ((EFeuerstaette)d).Anlagennummer ?? "";
			while (anlnr.Length < 6)
				anlnr = "0" + anlnr;
			return anlnr;
		}

		/// <summary>
		/// Boiler-level errors are recorded on the boiler record itself, and only the first failing
		/// rule is reported.
		/// </summary>
		public static bool CheckRecord(RecordKessel d)
		{
			bool WriteError(string msg)
			{
				((EFeuerstaette)d).Hdberrmess = msg;
				((EFeuerstaette)d).Hdbstatus = "2";
				return false;
			}
			// Copying the fallback number into Anlnr makes later calls of InternalLoadAnlNr see
			// the same value.
			if (((EFeuerstaette)d).Anlnr == null)
				((EFeuerstaette)d).Anlnr = ((EFeuerstaette)d).Anlagennummer;
			if (((EFeuerstaette)d).Anlnr == null)
				return WriteError(Resource.IT_01);
			// Padding never shortens, so this only rejects numbers with more than six characters.
			if (HclItalien.InternalLoadAnlNr(d).Length > 6)
				return WriteError(Resource.IT_02);
			return d.Messungen.Any<RecordMessung>() || WriteError(Resource.IT_03);
		}

		public static bool CheckRecord(RecordKessel d, RecordMessung messung)
		{
			bool WriteError(string msg)
			{
				((EEmission)messung).Hdberrmess = msg;
				((EEmission)messung).Hdbstatus = "2";
				return false;
			}
			// Boiler errors stay on the boiler; from here on errors are written to the
			// measurement.
			if (!HclItalien.CheckRecord(d))
				return false;
			if (!((EEmission)messung).Datum.HasValue)
				return WriteError(Resource.IT_05);
			if (!((EEmission)messung).Em_abgastemp.HasValue)
				return WriteError(Resource.IT_06);
			if (!((EEmission)messung).Em_heizraumtemp.HasValue)
				return WriteError(Resource.IT_07);
			if (!((EEmission)messung).Em_o2.HasValue)
				return WriteError(Resource.IT_08);
			if (!((EEmission)messung).Em_co.HasValue)
				return WriteError(Resource.IT_09);
			// CO2, boiler temperature and smoke number are not required; missing values are
			// exported as 0.
			return ((EEmission)messung).Verlust.HasValue || WriteError(Resource.IT_10);
		}
	}
}
