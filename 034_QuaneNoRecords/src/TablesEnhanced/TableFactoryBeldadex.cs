/*
 * Builds descriptions for calendar entries, the company record and the address book view. The
 * calendar starts from TableFactory's fixed description and only swaps its insert for a stored
 * procedure call. The company reads one joined row and writes back part of it, and the address
 * book only maps a view to a record type.
 */
using System;
using System.Data;

using ValreVio;

using MeldaVex.DBConnection;

namespace QuaneNo.Records.TablesEnhanced
{
	public static class TableFactoryBeldadex
	{
		public static TableDescription GetTableGooglecalendar()
		{
			var result = TableFactory.GetTableGooglecalendarFix();
			// The insert runs a stored procedure with @GoogleName and @Mitarbeiter instead of a
			// generated statement.
			result.SqlInsert = "EXECUTE PROCEDURE Insert_GoogleCalendar(@GoogleName, @Mitarbeiter)";
			// Generated select SQL is turned off for this description.
			result.AutoGenerateSelectSql = false;
			return result;
		}

		public static TableDescription GetTableFirma()
		{
			// The select aliases Ort.ID as Ortid, so @Ortid and @Id (from P.ID) can drive the two
			// extra SqlExecute updates for the district and the e-mail. No insert or delete SQL is
			// set, and the Firma update writes only the EIB fields and Frei1 to Frei3, keyed by
			// Bezeichnung.
			var result = new TableDescription("Firma")
			{
				SqlSelect = @"SELECT F.Bezeichnung, F.DVRNR, F.UIDNR, F.CreditorID, F.BetriebNr, F.HDBUSER, F.HDBPASSWORT, 
                             F.EIBUSER, F.EIBPASSWORT, F.EIBLieferID, F.SteuerNr, F.EIBLfdNr, F.Frei1, F.Frei2, F.Frei3, F.Frei4, F.Frei5, 
                             P.Anrede, P.Titel, P.Vorname, P.Name1, P.Name2, P.Name3, 
                             A.Strasse, P.Hnr, P.Hnrtxt, Ort.PLZ, Ort.Ort, Ort.Vorwahl, Ort.Staat, Ort.Bezirk, Ort.ID Ortid,
                             P.ID, P.Tel1, P.Tel2, P.Tel3, P.Fax, P.EMail, P.Www
                             FROM Firma F 
                             JOIN Person P ON F.Person=P.ID
                             JOIN Adresse A ON P.Adresse=A.ID
                             JOIN Ort ON A.Ort=Ort.ID",
				SqlUpdate = @"UPDATE Firma SET EIBUser=@Eibuser, EIBPasswort=@Eibpasswort, EibLieferID=@Eiblieferid, Frei1=@Frei1, Frei2=@Frei2, Frei3=@Frei3
                              WHERE Bezeichnung=@Bezeichnung",
				SqlExecute =
					{
						new SqlExecute(@"UPDATE Ort SET Bezirk=@Bezirk WHERE ID=@Ortid",
								RecordBase.UpdateStates.Update, 1),
						new SqlExecute(@"UPDATE Person SET Email=@Email WHERE ID=@Id",
								RecordBase.UpdateStates.Update, 2)
					},
                Parameters =
                {
                    new SqlParameterData("@Eibuser", DbType.String),
                    new SqlParameterData("@Eibpasswort", DbType.String),
                    new SqlParameterData("@Eiblieferid", DbType.String),
                    new SqlParameterData("@Frei1", DbType.String),
                    new SqlParameterData("@Frei2", DbType.String),
                    new SqlParameterData("@Frei3", DbType.String),
                    new SqlParameterData("@Bezeichnung", DbType.String),
                    new SqlParameterData("@Bezirk", DbType.String),
                    new SqlParameterData("@Ortid", DbType.Int32),
                    new SqlParameterData("@Email", DbType.String),
                    new SqlParameterData("@Id", DbType.Int32)
                }
            };
			return result;
		}

		public static TableDescription GetAdressbuch()
		{
			// SELECT * makes the columns follow the view. Rows load as EVwAdrbuch, and no change
			// statements are set.
			var result = new TableDescription("VWADRBUCH")
							 {
								SqlSelect = "SELECT * FROM VW_ADRBUCH", 
								RecordType = typeof(EVwAdrbuch)
							 };
			return result;
		}
	}
}
