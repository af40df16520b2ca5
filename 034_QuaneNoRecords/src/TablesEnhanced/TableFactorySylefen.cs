/*
 * Builds the description for the boiler type table, with select, insert, update and delete
 * statements for the same twelve columns and one typed parameter per column.
 */
using System;
using System.Data;

using MeldaVex.DBConnection;

namespace QuaneNo.Records.TablesEnhanced
{
	public static class TableFactorySylefen
	{
		public static TableDescription GetTableKesakesseltypen()
		{
			// Each call returns a new instance. The two one-character string parameters and the
			// Single and Int16 types set how the values are sent. The update also writes ID, keyed
			// by @Id.
			var result = new TableDescription("Kesakesseltypen")
			{
				SqlSelect = @"SELECT ID, HERSTELLERID, KATEGORIEID, BEZEICHNUNG, VORRUECKLAUFID, BRENNSTOFFID, NENNWAERMELEISTUNG, UEBERUNTERDRUCK, ABGASTEMP, STANDWAND, ABGASSTUTZEN, ERSTAUFNAHME
											FROM KESAKESSELTYPEN",
				SqlInsert = @"INSERT INTO KESAKESSELTYPEN (
											ID, HERSTELLERID, KATEGORIEID, BEZEICHNUNG, VORRUECKLAUFID, BRENNSTOFFID, NENNWAERMELEISTUNG, UEBERUNTERDRUCK, ABGASTEMP, STANDWAND, ABGASSTUTZEN, ERSTAUFNAHME)
											VALUES (
											@ID, @HERSTELLERID, @KATEGORIEID, @BEZEICHNUNG, @VORRUECKLAUFID, @BRENNSTOFFID, @NENNWAERMELEISTUNG, @UEBERUNTERDRUCK, @ABGASTEMP, @STANDWAND, @ABGASSTUTZEN, @ERSTAUFNAHME)",
				SqlUpdate = @"UPDATE KESAKESSELTYPEN SET
											ID=@Id, HERSTELLERID=@Herstellerid, KATEGORIEID=@Kategorieid, BEZEICHNUNG=@Bezeichnung, VORRUECKLAUFID=@Vorruecklaufid, BRENNSTOFFID=@Brennstoffid, NENNWAERMELEISTUNG=@Nennwaermeleistung, UEBERUNTERDRUCK=@Ueberunterdruck, ABGASTEMP=@Abgastemp, STANDWAND=@Standwand, ABGASSTUTZEN=@Abgasstutzen, ERSTAUFNAHME=@Erstaufnahme
											WHERE ID=@Id",
				SqlDelete = @"DELETE FROM KESAKESSELTYPEN WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters =
				{
					new SqlParameterData("@Id", DbType.Int32),
					new SqlParameterData("@Herstellerid", DbType.Int32),
					new SqlParameterData("@Kategorieid", DbType.Int16),
					new SqlParameterData("@Bezeichnung", DbType.String, 255),
					new SqlParameterData("@Vorruecklaufid", DbType.Int16),
					new SqlParameterData("@Brennstoffid", DbType.Int16),
					new SqlParameterData("@Nennwaermeleistung", DbType.Single),
					new SqlParameterData("@Ueberunterdruck", DbType.String, 1),
					new SqlParameterData("@Abgastemp", DbType.Single),
					new SqlParameterData("@Standwand", DbType.String, 1),
					new SqlParameterData("@Abgasstutzen", DbType.Single),
					new SqlParameterData("@Erstaufnahme", DbType.Int16)
				},
				ParameterCreated = true
			};
			return result;
		}
	}
}
