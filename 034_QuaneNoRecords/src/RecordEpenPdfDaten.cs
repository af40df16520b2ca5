/*
 * Two serializable records: a PDF with its bytes and a list of pages, and the data of a single
 * page. Each LoadProperty matches the upper-case column name, fills the matching property, returns
 * true and passes unknown columns to RecordId. LoadProperty never fills Epen; only its public
 * setter does.
 */
using System;
using System.Data;

using WNClassLibrary;

using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
	[Serializable]
	public class RecordEpenPdf : RecordId
	{
		public byte[] Pdf { get; set; }

		public RecordList<RecordEpenDaten> Epen { get; set; }

		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			if (propName == "PDF")
			{
				// The "as" cast gives null instead of an exception when the column does not hold a
				// byte array.
				Pdf = reader.IsDBNull(index) ? null : reader.GetValue(index) as byte[];
				return true;
			}
			return base.LoadProperty(reader, propName, index);
		}
	}

	[Serializable]
	public class RecordEpenDaten:RecordId
	{
		public int? DatenEpenPdfId { get; set; }
		public string PageId { get; set; }
		public string ObjektNr { get; set; }
		public DateTime? SeiteDatum { get; set; }
		public short? SeiteNr { get; set; }
		public string MergeHash { get; set; }

		public string XmlData { get; set; }

		public byte[] Png { get; set; }

		public string Objekt { get; set; }
		public int? TerminId { get; set; }
		public DateTime? Datum { get; set; }
		public short? Status { get; set; }

		public override bool LoadProperty(IDataReader reader, string propName, int index)
		{
			switch (propName)
			{
				case "OBJEKT":
					// Null text columns become empty strings, except XML, which stays null.
					Objekt = reader.IsDBNull(index) ? "" : reader.GetString(index);
					break;
				case "OBJEKT_NR":
					ObjektNr = reader.IsDBNull(index) ? "" : reader.GetString(index);
					break;
				case "DATUM":
					Datum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
					break;
				case "SEITE_DATUM":
					SeiteDatum = reader.IsDBNull(index) ? (DateTime?) null : reader.GetDateTime(index);
					break;
				case "MERGE_HASH":
					MergeHash = reader.IsDBNull(index) ? "" : reader.GetString(index);
					break;
				case "DATEN_EPEN_PDF_ID":
					DatenEpenPdfId = reader.IsDBNull(index) ? (int?) null: reader.GetInt32(index);
					break;
				case "TERMINID":
					TerminId = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index);
					break;
				case "STATUS":
					// STATUS is read as a 16-bit integer to match the short? property.
					Status = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index);
					break;
				case "PAGE_ID":
					PageId = reader.IsDBNull(index) ? "" : reader.GetString(index);
					break;
				case "XML":
					XmlData = reader.IsDBNull(index) ? null : reader.GetString(index);
					break;
				case "PNG":
					Png = reader.IsDBNull(index) ? null : reader.GetValue(index) as byte[];
					break;
				default:
					// Unhandled columns go to the base class, and its result is returned as is.
					return base.LoadProperty(reader, propName, index);
			}
			// Reached only for a column handled above.
			return true;
		}
	}
}
