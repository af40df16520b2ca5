/*
 * Builds the table descriptions for five database tables: boiler manufacturers, flue
 * manufacturers, boiler types, two option rows and flue types. Each one is a TableDescription that
 * holds select, insert, update and delete SQL together with a typed parameter list. Every method
 * is static, reads no shared state and builds a new object on each call, so callers can fetch
 * descriptions in any order and change the results without touching the others. Types refer to
 * their manufacturers by HERSTELLERID, so the manufacturer descriptions are the ones to load first
 * when the order matters.
 */
using System.Data;
using MeldaVex.DBConnection;

namespace SYLEFEN.Engine
{
	/// <summary>
	/// The class has no fields, so it keeps no state between calls. A change to a table's columns
	/// has to be made in the SQL text and in the parameter list of the same method.
	/// </summary>
	public class TableFactory
	{
		/// <summary>
		/// Update and delete find a manufacturer row by its ID. The parameter list holds one Int32
		/// for the key and five strings capped at 255 characters, one for each text column in the
		/// SELECT.
		/// </summary>
		public static TableDescription GetTableSylefenKesselHersteller(DbInfo dbInfo)
		{
			// Parameters is filled with a collection initializer that has no new, so C# calls Add
			// on the collection TableDescription already holds. The constructor must therefore
			// leave Parameters non-null, or the initializer throws.
			return new TableDescription("Kesakesselhersteller")
			{
				SqlSelect = @"SELECT ID, KURZBEZEICHNUNG, NAME, NAME2, STRASSE, PLZORT
							FROM KESAKESSELHERSTELLER",
				SqlInsert = @"INSERT INTO KESAKESSELHERSTELLER (
							ID, KURZBEZEICHNUNG, NAME, NAME2, STRASSE, PLZORT)
							VALUES (
							@ID, @KURZBEZEICHNUNG, @NAME, @NAME2, @STRASSE, @PLZORT)",
				SqlUpdate = @"UPDATE KESAKESSELHERSTELLER SET
							ID=@Id, KURZBEZEICHNUNG=@Kurzbezeichnung, NAME=@Name, NAME2=@Name2, STRASSE=@Strasse, PLZORT=@Plzort
							WHERE ID=@Id",
				SqlDelete = @"DELETE FROM KESAKESSELHERSTELLER WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters =
				{
					new SqlParameterData ("@Id", DbType.Int32),
					new SqlParameterData ("@Kurzbezeichnung", DbType.String, 255),
					new SqlParameterData ("@Name", DbType.String, 255),
					new SqlParameterData ("@Name2", DbType.String, 255),
					new SqlParameterData ("@Strasse", DbType.String, 255),
					new SqlParameterData ("@Plzort", DbType.String, 255)
				},
				ParameterCreated = true
			};
		}

		/// <summary>
		/// This method has the same column layout, key and parameter sizes as
		/// GetTableSylefenKesselHersteller, but for a different table. When a manufacturer column
		/// changes in one table, check whether the other method needs the same change.
		/// </summary>
		public static TableDescription GetTableSylefenFangHersteller(DbInfo dbInfo)
		{
			// Only the table name in the four SQL strings and the name passed to the constructor
			// set this description apart from the boiler-manufacturer one.
			return new TableDescription("Kesafanghersteller")
			{
				SqlSelect = @"SELECT ID, KURZBEZEICHNUNG, NAME, NAME2, STRASSE, PLZORT
							FROM KESAFANGHERSTELLER",
				SqlInsert = @"INSERT INTO KESAFANGHERSTELLER (
							ID, KURZBEZEICHNUNG, NAME, NAME2, STRASSE, PLZORT)
							VALUES (
							@ID, @KURZBEZEICHNUNG, @NAME, @NAME2, @STRASSE, @PLZORT)",
				SqlUpdate = @"UPDATE KESAFANGHERSTELLER SET
							ID=@Id, KURZBEZEICHNUNG=@Kurzbezeichnung, NAME=@Name, NAME2=@Name2, STRASSE=@Strasse, PLZORT=@Plzort
							WHERE ID=@Id",
				SqlDelete = @"DELETE FROM KESAFANGHERSTELLER WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters =
				{
					new SqlParameterData ("@Id", DbType.Int32),
					new SqlParameterData ("@Kurzbezeichnung", DbType.String, 255),
					new SqlParameterData ("@Name", DbType.String, 255),
					new SqlParameterData ("@Name2", DbType.String, 255),
					new SqlParameterData ("@Strasse", DbType.String, 255),
					new SqlParameterData ("@Plzort", DbType.String, 255)
				},
				ParameterCreated = true
			};
		}

		/// <summary>
		/// Boiler types refer to a manufacturer through HERSTELLERID, so manufacturers from
		/// GetTableSylefenKesselHersteller belong before their types whenever an order matters.
		/// </summary>
		public static TableDescription GetTableSylefenKesselTypen(DbInfo dbInfo)
		{
			// The parameter types follow the column kinds. Identifiers such as Kategorieid and
			// Brennstoffid use Int16, Herstellerid uses Int32 to match the manufacturer ID, and
			// the measured values Nennwaermeleistung, Abgastemp and Abgasstutzen use Single.
			// Ueberunterdruck and Standwand are single-character strings, and Data is a string
			// with no size given.
			return new TableDescription("Kesakesseltypen")
			{
				SqlSelect = @"SELECT ID, HERSTELLERID, KATEGORIEID, BEZEICHNUNG, VORRUECKLAUFID, BRENNSTOFFID, NENNWAERMELEISTUNG, UEBERUNTERDRUCK, ABGASTEMP, STANDWAND, ABGASSTUTZEN, ERSTAUFNAHME, SONSTIGES
							FROM KESAKESSELTYPEN",
				SqlInsert = @"INSERT INTO KESAKESSELTYPEN (
							ID, HERSTELLERID, KATEGORIEID, BEZEICHNUNG, VORRUECKLAUFID, BRENNSTOFFID, NENNWAERMELEISTUNG, UEBERUNTERDRUCK, ABGASTEMP, STANDWAND, ABGASSTUTZEN, ERSTAUFNAHME, SONSTIGES, DATA)
							VALUES (
							@Id, @Herstellerid, @Kategorieid, @Bezeichnung, @Vorruecklaufid, @Brennstoffid, @Nennwaermeleistung, @Ueberunterdruck, @Abgastemp, @Standwand, @Abgasstutzen, @Erstaufnahme, @Sonstiges, @Data)",
				SqlUpdate = @"UPDATE KESAKESSELTYPEN SET
							ID=@Id, HERSTELLERID=@Herstellerid, KATEGORIEID=@Kategorieid, BEZEICHNUNG=@Bezeichnung, VORRUECKLAUFID=@Vorruecklaufid, BRENNSTOFFID=@Brennstoffid, NENNWAERMELEISTUNG=@Nennwaermeleistung, UEBERUNTERDRUCK=@UEBERUNTERDRUCK, ABGASTEMP=@Abgastemp, STANDWAND=@STANDWAND, ABGASSTUTZEN=@Abgasstutzen, ERSTAUFNAHME=@Erstaufnahme, SONSTIGES=@Sonstiges, DATA=@Data
							WHERE ID=@Id",
				SqlDelete = @"DELETE FROM KESAKESSELTYPEN WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters =
				{
					new SqlParameterData ("@Id", DbType.Int32),
					new SqlParameterData ("@Herstellerid", DbType.Int32),
					new SqlParameterData ("@Kategorieid", DbType.Int16),
					new SqlParameterData ("@Bezeichnung", DbType.String, 255),
					new SqlParameterData ("@Vorruecklaufid", DbType.Int16),
					new SqlParameterData ("@Brennstoffid", DbType.Int16),
					new SqlParameterData ("@Nennwaermeleistung", DbType.Single),
					new SqlParameterData ("@Ueberunterdruck", DbType.String, 1),
					new SqlParameterData ("@Abgastemp", DbType.Single),
					new SqlParameterData ("@Standwand", DbType.String, 1),
					new SqlParameterData ("@Abgasstutzen", DbType.Single),
					new SqlParameterData ("@Erstaufnahme", DbType.Int16),
					new SqlParameterData ("@Sonstiges", DbType.String, 255),
					new SqlParameterData ("@Data", DbType.String)
				},
				ParameterCreated = true
			};
		}

		/// <summary>
		/// Unlike the other tables, update and delete find option rows by NAME rather than ID. NAME
		/// has to be unique among the stored rows, or one update or delete changes every row that
		/// shares it. The Name parameter is capped at 40 characters.
		/// </summary>
		public static TableDescription GetTableSylefenOptions(DbInfo dbInfo)
		{
			// The SELECT applies upper() to the literals and not to the column, so rows match only
			// if NAME is stored in upper case. For example, upper('Kesavoll') gives 'KESAVOLL',
			// which a row named 'Kesavoll' does not equal under a case-sensitive comparison.
			return new TableDescription("Options")
			{
				SqlSelect = @"SELECT NAME, WERT, ID
							FROM OPTIONS WHERE NAME=upper('Kesalastsync') OR NAME=upper('Kesavoll')",
				SqlInsert = @"INSERT INTO OPTIONS (
							NAME, WERT, ID)
							VALUES (
							@NAME, @WERT, @ID)",
				SqlUpdate = @"UPDATE OPTIONS SET
							NAME=@Name, WERT=@Wert, ID=@Id
							WHERE NAME=@Name",
				SqlDelete = @"DELETE FROM OPTIONS WHERE NAME=@Name",
				AutoGenerateChangeSql = true,
				Parameters =
				{
					new SqlParameterData ("@Name", DbType.String, 40),
					new SqlParameterData ("@Wert", DbType.String, 255),
					new SqlParameterData ("@Id", DbType.Int32)
				},
				ParameterCreated = true
			};
		}

		/// <summary>
		/// Each flue type has 21 columns, and the parameter list has one entry for each, in the
		/// same order as the SELECT. Like the boiler types, it has a HERSTELLERID column.
		/// </summary>
		public static TableDescription GetTableSylefenFangTypen(DbInfo dbInfo)
		{
			// The string columns come in two widths. The five classification columns, from
			// Klasstemp to Russbrandbest, are capped at 10 characters, and the certificate,
			// approval and description fields allow 255. Id and Herstellerid are Int32 and
			// Kategorieid is Int16, so a value outside the Int16 range of -32768 to 32767 cannot
			// be sent for the category.
			return new TableDescription("Kesafangtypen")
			{
				SqlSelect = @"SELECT ID, HERSTELLERID, KATEGORIEID, BEZEICHNUNG, BEZEICHNUNGB, BEZEICHNUNGC, KLASSTEMP, KLASSDRUCK, KLASSTROCKENFEUCHT, KORROSIONSWID, RUSSBRANDBEST, KONFORMITAET, ZERTGEGENSTAND, ZERTGUELTIG, ZULASSUNG, ZUSZULASSUNG, LEISTA, LEISTB, CEZEICHEN, ZULASSUNGA, ZULASSUNGB
							FROM KESAFANGTYPEN",
				SqlInsert = @"INSERT INTO KESAFANGTYPEN (
							ID, HERSTELLERID, KATEGORIEID, BEZEICHNUNG, BEZEICHNUNGB, BEZEICHNUNGC, KLASSTEMP, KLASSDRUCK, KLASSTROCKENFEUCHT, KORROSIONSWID, RUSSBRANDBEST, KONFORMITAET, ZERTGEGENSTAND, ZERTGUELTIG, ZULASSUNG, ZUSZULASSUNG, LEISTA, LEISTB, CEZEICHEN, ZULASSUNGA, ZULASSUNGB)
							VALUES (
							@ID, @HERSTELLERID, @KATEGORIEID, @BEZEICHNUNG, @BEZEICHNUNGB, @BEZEICHNUNGC, @KLASSTEMP, @KLASSDRUCK, @KLASSTROCKENFEUCHT, @KORROSIONSWID, @RUSSBRANDBEST, @KONFORMITAET, @ZERTGEGENSTAND, @ZERTGUELTIG, @ZULASSUNG, @ZUSZULASSUNG, @LEISTA, @LEISTB, @CEZEICHEN, @ZULASSUNGA, @ZULASSUNGB)",
				SqlUpdate = @"UPDATE KESAFANGTYPEN SET
							ID=@Id, HERSTELLERID=@Herstellerid, KATEGORIEID=@Kategorieid, BEZEICHNUNG=@Bezeichnung, BEZEICHNUNGB=@Bezeichnungb, BEZEICHNUNGC=@Bezeichnungc, KLASSTEMP=@Klasstemp, KLASSDRUCK=@Klassdruck, KLASSTROCKENFEUCHT=@Klasstrockenfeucht, KORROSIONSWID=@Korrosionswid, RUSSBRANDBEST=@Russbrandbest, KONFORMITAET=@Konformitaet, ZERTGEGENSTAND=@Zertgegenstand, ZERTGUELTIG=@Zertgueltig, ZULASSUNG=@Zulassung, ZUSZULASSUNG=@Zuszulassung, LEISTA=@Leista, LEISTB=@Leistb, CEZEICHEN=@Cezeichen, ZULASSUNGA=@Zulassunga, ZULASSUNGB=@Zulassungb
							WHERE ID=@Id",
				SqlDelete = @"DELETE FROM KESAFANGTYPEN WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters =
				{
					new SqlParameterData ("@Id", DbType.Int32),
					new SqlParameterData ("@Herstellerid", DbType.Int32),
					new SqlParameterData ("@Kategorieid", DbType.Int16),
					new SqlParameterData ("@Bezeichnung", DbType.String, 255),
					new SqlParameterData ("@Bezeichnungb", DbType.String, 255),
					new SqlParameterData ("@Bezeichnungc", DbType.String, 255),
					new SqlParameterData ("@Klasstemp", DbType.String, 10),
					new SqlParameterData ("@Klassdruck", DbType.String, 10),
					new SqlParameterData ("@Klasstrockenfeucht", DbType.String, 10),
					new SqlParameterData ("@Korrosionswid", DbType.String, 10),
					new SqlParameterData ("@Russbrandbest", DbType.String, 10),
					new SqlParameterData ("@Konformitaet", DbType.String, 255),
					new SqlParameterData ("@Zertgegenstand", DbType.String, 255),
					new SqlParameterData ("@Zertgueltig", DbType.String, 255),
					new SqlParameterData ("@Zulassung", DbType.String, 255),
					new SqlParameterData ("@Zuszulassung", DbType.String, 255),
					new SqlParameterData ("@Leista", DbType.String, 255),
					new SqlParameterData ("@Leistb", DbType.String, 255),
					new SqlParameterData ("@Cezeichen", DbType.String, 255),
					new SqlParameterData ("@Zulassunga", DbType.String, 255),
					new SqlParameterData ("@Zulassungb", DbType.String, 255)
				},
				ParameterCreated = true
			};
		}

	}
}
