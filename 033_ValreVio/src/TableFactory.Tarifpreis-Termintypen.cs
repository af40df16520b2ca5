/*
 * Builds table descriptions for the data layer. Each GetDsTable method returns an ordered list of
 * RecordProperty column definitions, and the GetTable methods wrap such a list in a
 * TableDescription. The plain GetTable overloads assign the DsTable itself as SqlGenerator, while
 * the DbInfo overloads first pass it through TablesEnhanced.TableFactoryLegacy.ConvertTable for
 * the given database version. Each Fix variant does one of two things: it converts a whole
 * TableDescription the same way, or it supplies handwritten SELECT, INSERT, UPDATE and DELETE text
 * with a typed parameter list. Every call builds new objects, so no state is shared between calls.
 */
namespace ValreVio
{
	using MeldaVex.DBConnection;
	using System.Data;

	public partial class TableFactory
	{
		/// <summary>
		/// Builds the column list for TARIFPREIS. Columns keep the order in which they are added,
		/// so PREIS4 sits after ID at the end rather than beside PREIS1 to PREIS3, and any code
		/// that relies on column position sees that order.
		/// </summary>
		public static DsTable GetDsTableTarifpreis()
		{
			DsTable tableTarifpreis = new DsTable("TARIFPREIS");

			// Each RecordProperty takes the column name, a SQL type name, a size, a domain name,
			// three flags and a final null. The size is a byte width for fixed types (smallint 2,
			// integer 4, timestamp and decimal 8) and a character length for varchar, 20 here.
			tableTarifpreis.Properties.Add(new RecordProperty("TARIF", "varchar", 20, "W$TARNR", false, false, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("PREISKLASSE", "smallint", 2, "W$SHORTID", false, false, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("HAUPTBETRAG", "decimal", 8, "W$CURRENCY", false, false, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("NEBENBETRAG", "decimal", 8, "W$CURRENCY", false, false, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("MINDESTBETRAG", "decimal", 8, "W$CURRENCY", false, false, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("ZUSATZBETRAG", "decimal", 8, "W$CURRENCY", false, false, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("OBJEKTBETRAG", "decimal", 8, "W$CURRENCY", false, false, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("PREIS1", "decimal", 8, "W$CURRENCY", false, false, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("PREIS2", "decimal", 8, "W$CURRENCY", false, false, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("PREIS3", "decimal", 8, "W$CURRENCY", false, false, false, null));
			// EINZELZUSCHLAG is the only numeric column in this table and uses width 4 with
			// W$PROZENT, while every money column around it shares decimal 8 and W$CURRENCY.
			tableTarifpreis.Properties.Add(new RecordProperty("EINZELZUSCHLAG", "numeric", 4, "W$PROZENT", false, false, false, null));
			// This is the first column here with the second flag set. Across this file every
			// column whose domain ends in _N sets that flag, as W$SHORTNUM_N does here, while
			// SORTNR with plain W$SHORTNUM leaves it false.
			tableTarifpreis.Properties.Add(new RecordProperty("TARIFTYP", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("GRUNDGESCHOSSE", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("SORTNR", "smallint", 2, "W$SHORTNUM", false, false, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("NAME", "varchar", 40, "W$TEXT40", false, true, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("GESETZESTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("GESETZESZUSATZ", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null));
			// ID is the only column in this table with the first flag set, as each ID column in
			// this file is. Unlike the others, it uses the W$INTEGER domain instead of W$ID.
			tableTarifpreis.Properties.Add(new RecordProperty("ID", "integer", 4, "W$INTEGER", true, false, false, null));
			tableTarifpreis.Properties.Add(new RecordProperty("PREIS4", "decimal", 8, "W$CURRENCY", false, false, false, null));
			return tableTarifpreis;
		}

		/// <summary>
		/// Builds the TELEFON description for one database version. The DsTable from
		/// GetDsTableTelefon goes through ConvertTable with dbVersion, and the result becomes the
		/// SqlGenerator. The description carries no SQL text of its own, only the generator and the
		/// AutoGenerateChangeSql flag.
		/// </summary>
		public static TableDescription GetTableTelefon(DbInfo dbVersion)
		{
			return new TableDescription(
				"Telefon")
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableTelefon()),
				AutoGenerateChangeSql = true,
			};
		}

		/// <summary>
		/// Version-independent form of the method above. The raw DsTable is assigned as
		/// SqlGenerator without conversion, so no DbInfo is needed.
		/// </summary>
		public static TableDescription GetTableTelefon()
		{
			return new TableDescription(
				"Telefon")
			{
				SqlGenerator = GetDsTableTelefon(),
				AutoGenerateChangeSql = true,
			};
		}

		/// <summary>
		/// Converts the whole description returned by the parameterless GetTableTelefon. The input
		/// is therefore the generator-based description, not the handwritten statements of the
		/// GetTableTelefonFix overload below.
		/// </summary>
		public static TableDescription GetTableTelefonFix(DbInfo dbVersion)
		{
			return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableTelefon());
		}

		/// <summary>
		/// Supplies fixed SQL for TELEFON instead of a generator. The column lists follow
		/// GetDsTableTelefon order (ID, OBJEKT, TELNR, PERSON, TYP). Each parameter mirrors its
		/// column: integer becomes Int32, varchar(10) becomes String with size 10, and varchar(1)
		/// becomes String with size 1. A column added to the DsTable needs matching edits in all
		/// four statements and in Parameters.
		/// </summary>
		public static TableDescription GetTableTelefonFix()
		{
			// The $ prefix has no placeholders, so each string is used literally; the \r\n and tab
			// sequences only lay out the statement text. UPDATE assigns ID=@Id and filters on
			// WHERE ID=@Id with the same parameter, so an update never moves a row to another ID,
			// and DELETE needs only @Id.
			return new TableDescription("Telefon")
			{
				SqlSelect = $"SELECT ID, OBJEKT, TELNR, PERSON, TYP\r\n\t\t\t\t\t\t\tFROM TELEFON",
				SqlInsert = $"INSERT INTO TELEFON (\r\n\t\t\t\t\t\t\tID, OBJEKT, TELNR, PERSON, TYP)\r\n\t\t\t\t\t\t\tVALUES (\r\n\t\t\t\t\t\t\t@Id, @Objekt, @Telnr, @Person, @Typ)",
				SqlUpdate = $"UPDATE TELEFON SET\r\n\t\t\t\t\t\t\tID=@Id, OBJEKT=@Objekt, TELNR=@Telnr, PERSON=@Person, TYP=@Typ\r\n\t\t\t\t\t\t\tWHERE ID=@Id",
				SqlDelete = $"DELETE FROM TELEFON WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters = {new SqlParameterData("@Id", DbType.Int32), new SqlParameterData("@Objekt", DbType.String, 10), new SqlParameterData("@Telnr", DbType.String, 80), new SqlParameterData("@Person", DbType.Int32), new SqlParameterData("@Typ", DbType.String, 1),},
				ParameterCreated = true,
			};
		}

		/// <summary>
		/// Column list for TELEFON: ID, OBJEKT (varchar 10), TELNR (varchar 80), PERSON (integer)
		/// and TYP (varchar 1). The handwritten SQL in GetTableTelefonFix repeats this order.
		/// </summary>
		public static DsTable GetDsTableTelefon()
		{
			DsTable tableTelefon = new DsTable("TELEFON");

			tableTelefon.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null));
			tableTelefon.Properties.Add(new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR_N", false, true, false, null));
			tableTelefon.Properties.Add(new RecordProperty("TELNR", "varchar", 80, "W$TELNR", false, true, false, null));
			// PERSON shares the W$ID domain with ID but leaves the first flag false, so the domain
			// does not decide that flag.
			tableTelefon.Properties.Add(new RecordProperty("PERSON", "integer", 4, "W$ID", false, false, false, null));
			tableTelefon.Properties.Add(new RecordProperty("TYP", "varchar", 1, "", false, true, false, null));
			return tableTelefon;
		}

		/// <summary>
		/// Same pattern as GetTableTelefon(DbInfo), built on GetDsTableTermin and converted for
		/// dbVersion.
		/// </summary>
		public static TableDescription GetTableTermin(DbInfo dbVersion)
		{
			return new TableDescription(
				"Termin")
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableTermin()),
				AutoGenerateChangeSql = true,
			};
		}

		/// <summary>
		/// Uses the unconverted TERMIN DsTable as the generator.
		/// </summary>
		public static TableDescription GetTableTermin()
		{
			return new TableDescription(
				"Termin")
			{
				SqlGenerator = GetDsTableTermin(),
				AutoGenerateChangeSql = true,
			};
		}

		/// <summary>
		/// Converts the generator-based TERMIN description from the parameterless GetTableTermin,
		/// not the handwritten one below.
		/// </summary>
		public static TableDescription GetTableTerminFix(DbInfo dbVersion)
		{
			return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableTermin());
		}

		/// <summary>
		/// Fixed SQL for TERMIN. The 32 columns appear in GetDsTableTermin order in SELECT, INSERT
		/// and UPDATE, and the 32 parameters follow that order. Type mapping: timestamp becomes
		/// DateTime, smallint becomes Int16, and char(1) becomes String with size 1. The text blobs
		/// TEXT and STRINGFELD become String with no size, while varchar columns such as
		/// BEZEICHNUNG keep their length, 255.
		/// </summary>
		public static TableDescription GetTableTerminFix()
		{
			return new TableDescription("Termin")
			{
				SqlSelect = $"SELECT ID, DATUM, OBJEKT, HK, MITARBEITER, MONAT, STERN, TERMINTYP, PFLICHTTERMIN, BEZEICHNUNG, TEXT, BASISDATUM, PERIODE, ZEIT, REFERENZID, VONZEIT, BISZEIT, ERLEDIGTID, JAHR, DRINGLICHKEIT, PARTEIID, LASTCHANGEID, STRINGFELD, RECHID, REMINDER, RECHSTAT, ARCHIVID, PDFID, REFERENZ, AUFGABENID, DATUMALT, DRUCKZAEHLER\r\n\t\t\t\t\t\t\tFROM TERMIN",
				SqlInsert = $"INSERT INTO TERMIN (\r\n\t\t\t\t\t\t\tID, DATUM, OBJEKT, HK, MITARBEITER, MONAT, STERN, TERMINTYP, PFLICHTTERMIN, BEZEICHNUNG, TEXT, BASISDATUM, PERIODE, ZEIT, REFERENZID, VONZEIT, BISZEIT, ERLEDIGTID, JAHR, DRINGLICHKEIT, PARTEIID, LASTCHANGEID, STRINGFELD, RECHID, REMINDER, RECHSTAT, ARCHIVID, PDFID, REFERENZ, AUFGABENID, DATUMALT, DRUCKZAEHLER)\r\n\t\t\t\t\t\t\tVALUES (\r\n\t\t\t\t\t\t\t@Id, @Datum, @Objekt, @Hk, @Mitarbeiter, @Monat, @Stern, @Termintyp, @Pflichttermin, @Bezeichnung, @Text, @Basisdatum, @Periode, @Zeit, @Referenzid, @Vonzeit, @Biszeit, @Erledigtid, @Jahr, @Dringlichkeit, @Parteiid, @Lastchangeid, @Stringfeld, @Rechid, @Reminder, @Rechstat, @Archivid, @Pdfid, @Referenz, @Aufgabenid, @Datumalt, @Druckzaehler)",
				SqlUpdate = $"UPDATE TERMIN SET\r\n\t\t\t\t\t\t\tID=@Id, DATUM=@Datum, OBJEKT=@Objekt, HK=@Hk, MITARBEITER=@Mitarbeiter, MONAT=@Monat, STERN=@Stern, TERMINTYP=@Termintyp, PFLICHTTERMIN=@Pflichttermin, BEZEICHNUNG=@Bezeichnung, TEXT=@Text, BASISDATUM=@Basisdatum, PERIODE=@Periode, ZEIT=@Zeit, REFERENZID=@Referenzid, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, ERLEDIGTID=@Erledigtid, JAHR=@Jahr, DRINGLICHKEIT=@Dringlichkeit, PARTEIID=@Parteiid, LASTCHANGEID=@Lastchangeid, STRINGFELD=@Stringfeld, RECHID=@Rechid, REMINDER=@Reminder, RECHSTAT=@Rechstat, ARCHIVID=@Archivid, PDFID=@Pdfid, REFERENZ=@Referenz, AUFGABENID=@Aufgabenid, DATUMALT=@Datumalt, DRUCKZAEHLER=@Druckzaehler\r\n\t\t\t\t\t\t\tWHERE ID=@Id",
				SqlDelete = $"DELETE FROM TERMIN WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters = {new SqlParameterData("@Id", DbType.Int32), new SqlParameterData("@Datum", DbType.DateTime), new SqlParameterData("@Objekt", DbType.String, 10), new SqlParameterData("@Hk", DbType.String, 1), new SqlParameterData("@Mitarbeiter", DbType.String, 1), new SqlParameterData("@Monat", DbType.Int16), new SqlParameterData("@Stern", DbType.String, 1), new SqlParameterData("@Termintyp", DbType.Int16), new SqlParameterData("@Pflichttermin", DbType.String, 1), new SqlParameterData("@Bezeichnung", DbType.String, 255), new SqlParameterData("@Text", DbType.String), new SqlParameterData("@Basisdatum", DbType.DateTime), new SqlParameterData("@Periode", DbType.Int16), new SqlParameterData("@Zeit", DbType.Int16), new SqlParameterData("@Referenzid", DbType.Int32), new SqlParameterData("@Vonzeit", DbType.Int16), new SqlParameterData("@Biszeit", DbType.Int16), new SqlParameterData("@Erledigtid", DbType.Int32), new SqlParameterData("@Jahr", DbType.Int16), new SqlParameterData("@Dringlichkeit", DbType.Int16), new SqlParameterData("@Parteiid", DbType.Int32), new SqlParameterData("@Lastchangeid", DbType.Int32), new SqlParameterData("@Stringfeld", DbType.String), new SqlParameterData("@Rechid", DbType.Int32), new SqlParameterData("@Reminder", DbType.Int16), new SqlParameterData("@Rechstat", DbType.String, 1), new SqlParameterData("@Archivid", DbType.Int16), new SqlParameterData("@Pdfid", DbType.Int32), new SqlParameterData("@Referenz", DbType.String, 10), new SqlParameterData("@Aufgabenid", DbType.Int32), new SqlParameterData("@Datumalt", DbType.DateTime), new SqlParameterData("@Druckzaehler", DbType.Int16),},
				ParameterCreated = true,
			};
		}

		/// <summary>
		/// Column list for TERMIN. ID alone sets the first flag. The second flag is set on every _N
		/// domain, on the text blobs and on every W$REFID column, but DATUM, HK, TERMINTYP, PERIODE
		/// and JAHR leave it false.
		/// </summary>
		public static DsTable GetDsTableTermin()
		{
			DsTable tableTermin = new DsTable("TERMIN");

			tableTermin.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null));
			tableTermin.Properties.Add(new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false, null));
			tableTermin.Properties.Add(new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR_N", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("HK", "char", 1, "W$BOOL_F", false, false, false, null));
			tableTermin.Properties.Add(new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("MONAT", "smallint", 2, "", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("STERN", "char", 1, "W$BOOLX", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("TERMINTYP", "smallint", 2, "", false, false, false, null));
			tableTermin.Properties.Add(new RecordProperty("PFLICHTTERMIN", "char", 1, "W$BOOLX", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("BEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			// TEXT uses the text blob type string with size int.MaxValue, so this definition
			// imposes no length of its own. Its handwritten parameter is likewise unsized.
			tableTermin.Properties.Add(new RecordProperty("TEXT", "blob sub_type 1", int.MaxValue, "", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("BASISDATUM", "timestamp", 8, "W$DATUM", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("PERIODE", "smallint", 2, "W$SHORTNUM", false, false, false, null));
			tableTermin.Properties.Add(new RecordProperty("ZEIT", "smallint", 2, "", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("REFERENZID", "integer", 4, "W$REFID", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("ERLEDIGTID", "integer", 4, "W$REFID", false, true, false, null));
			// JAHR uses its own W$JAHR domain with the second flag false, the same settings
			// TERMINERLEDIGT gives its JAHR column.
			tableTermin.Properties.Add(new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false, null));
			tableTermin.Properties.Add(new RecordProperty("DRINGLICHKEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("PARTEIID", "integer", 4, "W$REFID", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null));
			// STRINGFELD repeats the text blob settings of TEXT, and TERMINERLEDIGT defines its
			// STRINGFELD the same way.
			tableTermin.Properties.Add(new RecordProperty("STRINGFELD", "blob sub_type 1", int.MaxValue, "", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("RECHID", "integer", 4, "W$REFID", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("REMINDER", "smallint", 2, "", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("RECHSTAT", "char", 1, "", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("ARCHIVID", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("PDFID", "integer", 4, "W$REFID", false, true, false, null));
			// REFERENZ reuses the varchar 10 size and W$OBJNR_N domain of OBJEKT, and its
			// handwritten parameter is likewise String with size 10.
			tableTermin.Properties.Add(new RecordProperty("REFERENZ", "varchar", 10, "W$OBJNR_N", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("AUFGABENID", "integer", 4, "W$REFID", false, true, false, null));
			tableTermin.Properties.Add(new RecordProperty("DATUMALT", "timestamp", 8, "W$DATUM", false, true, false, null));
			// DRUCKZAEHLER is the last column, so it is also the last entry in every column and
			// parameter list of GetTableTerminFix.
			tableTermin.Properties.Add(new RecordProperty("DRUCKZAEHLER", "smallint", 2, "", false, true, false, null));
			return tableTermin;
		}

		/// <summary>
		/// Same pattern as the other DbInfo overloads, built on GetDsTableTerminerledigt.
		/// </summary>
		public static TableDescription GetTableTerminerledigt(DbInfo dbVersion)
		{
			return new TableDescription(
				"Terminerledigt")
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableTerminerledigt()),
				AutoGenerateChangeSql = true,
			};
		}

		/// <summary>
		/// Uses the unconverted TERMINERLEDIGT DsTable as the generator.
		/// </summary>
		public static TableDescription GetTableTerminerledigt()
		{
			return new TableDescription(
				"Terminerledigt")
			{
				SqlGenerator = GetDsTableTerminerledigt(),
				AutoGenerateChangeSql = true,
			};
		}

		/// <summary>
		/// Converts the generator-based description from the parameterless GetTableTerminerledigt,
		/// not the handwritten one below.
		/// </summary>
		public static TableDescription GetTableTerminerledigtFix(DbInfo dbVersion)
		{
			return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableTerminerledigt());
		}

		/// <summary>
		/// Fixed SQL for TERMINERLEDIGT, with 30 columns in GetDsTableTerminerledigt order. The
		/// plain blobs UNTERSCHRIFT, UNTERSCHRIFT2 and UNTERSCHRIFT3 bind as Binary, while the text
		/// blobs UTEXT and STRINGFELD bind as String. The decimal columns LONGITUDE and LATITUDE
		/// bind as Double rather than Decimal.
		/// </summary>
		public static TableDescription GetTableTerminerledigtFix()
		{
			return new TableDescription("Terminerledigt")
			{
				SqlSelect = $"SELECT ID, OBJEKT, DATUM, JAHR, MITARBEITER, ZEIT, TERMINTYP, STATUSID, MONAT, LASTCHANGEID, UNTERSCHRIFT, BEMERKUNG, REFERENZID, LOCKED, UTEXT, AUFGABENID, PARTEIID, STRINGFELD, BEZEICHNUNG, ZTEXT, RECHID, RECHSTAT, ARCHIVID, PDFID, UNTERSCHRIFT2, UNTERSCHRIFT3, LONGITUDE, LATITUDE, BEGINZEIT, ENDZEIT\r\n\t\t\t\t\t\t\tFROM TERMINERLEDIGT",
				SqlInsert = $"INSERT INTO TERMINERLEDIGT (\r\n\t\t\t\t\t\t\tID, OBJEKT, DATUM, JAHR, MITARBEITER, ZEIT, TERMINTYP, STATUSID, MONAT, LASTCHANGEID, UNTERSCHRIFT, BEMERKUNG, REFERENZID, LOCKED, UTEXT, AUFGABENID, PARTEIID, STRINGFELD, BEZEICHNUNG, ZTEXT, RECHID, RECHSTAT, ARCHIVID, PDFID, UNTERSCHRIFT2, UNTERSCHRIFT3, LONGITUDE, LATITUDE, BEGINZEIT, ENDZEIT)\r\n\t\t\t\t\t\t\tVALUES (\r\n\t\t\t\t\t\t\t@Id, @Objekt, @Datum, @Jahr, @Mitarbeiter, @Zeit, @Termintyp, @Statusid, @Monat, @Lastchangeid, @Unterschrift, @Bemerkung, @Referenzid, @Locked, @Utext, @Aufgabenid, @Parteiid, @Stringfeld, @Bezeichnung, @Ztext, @Rechid, @Rechstat, @Archivid, @Pdfid, @Unterschrift2, @Unterschrift3, @Longitude, @Latitude, @Beginzeit, @Endzeit)",
				SqlUpdate = $"UPDATE TERMINERLEDIGT SET\r\n\t\t\t\t\t\t\tID=@Id, OBJEKT=@Objekt, DATUM=@Datum, JAHR=@Jahr, MITARBEITER=@Mitarbeiter, ZEIT=@Zeit, TERMINTYP=@Termintyp, STATUSID=@Statusid, MONAT=@Monat, LASTCHANGEID=@Lastchangeid, UNTERSCHRIFT=@Unterschrift, BEMERKUNG=@Bemerkung, REFERENZID=@Referenzid, LOCKED=@Locked, UTEXT=@Utext, AUFGABENID=@Aufgabenid, PARTEIID=@Parteiid, STRINGFELD=@Stringfeld, BEZEICHNUNG=@Bezeichnung, ZTEXT=@Ztext, RECHID=@Rechid, RECHSTAT=@Rechstat, ARCHIVID=@Archivid, PDFID=@Pdfid, UNTERSCHRIFT2=@Unterschrift2, UNTERSCHRIFT3=@Unterschrift3, LONGITUDE=@Longitude, LATITUDE=@Latitude, BEGINZEIT=@Beginzeit, ENDZEIT=@Endzeit\r\n\t\t\t\t\t\t\tWHERE ID=@Id",
				SqlDelete = $"DELETE FROM TERMINERLEDIGT WHERE ID=@Id",
				AutoGenerateChangeSql = true,
				Parameters = {new SqlParameterData("@Id", DbType.Int32), new SqlParameterData("@Objekt", DbType.String, 10), new SqlParameterData("@Datum", DbType.DateTime), new SqlParameterData("@Jahr", DbType.Int16), new SqlParameterData("@Mitarbeiter", DbType.String, 1), new SqlParameterData("@Zeit", DbType.Int16), new SqlParameterData("@Termintyp", DbType.Int16), new SqlParameterData("@Statusid", DbType.Int32), new SqlParameterData("@Monat", DbType.Int16), new SqlParameterData("@Lastchangeid", DbType.Int32), new SqlParameterData("@Unterschrift", DbType.Binary), new SqlParameterData("@Bemerkung", DbType.String, 255), new SqlParameterData("@Referenzid", DbType.Int32), new SqlParameterData("@Locked", DbType.String, 1), new SqlParameterData("@Utext", DbType.String), new SqlParameterData("@Aufgabenid", DbType.Int32), new SqlParameterData("@Parteiid", DbType.Int32), new SqlParameterData("@Stringfeld", DbType.String), new SqlParameterData("@Bezeichnung", DbType.String, 255), new SqlParameterData("@Ztext", DbType.String, 255), new SqlParameterData("@Rechid", DbType.Int32), new SqlParameterData("@Rechstat", DbType.String, 1), new SqlParameterData("@Archivid", DbType.Int16), new SqlParameterData("@Pdfid", DbType.Int32), new SqlParameterData("@Unterschrift2", DbType.Binary), new SqlParameterData("@Unterschrift3", DbType.Binary), new SqlParameterData("@Longitude", DbType.Double), new SqlParameterData("@Latitude", DbType.Double), new SqlParameterData("@Beginzeit", DbType.Int16), new SqlParameterData("@Endzeit", DbType.Int16),},
				ParameterCreated = true,
			};
		}

		/// <summary>
		/// Column list for TERMINERLEDIGT. It shares many column names with TERMIN but not all
		/// settings. OBJEKT here uses W$OBJNR with the second flag false, while the OBJEKT column
		/// of TERMIN uses W$OBJNR_N with the flag true.
		/// </summary>
		public static DsTable GetDsTableTerminerledigt()
		{
			DsTable tableTerminerledigt = new DsTable("TERMINERLEDIGT");

			tableTerminerledigt.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("ZEIT", "smallint", 2, "", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("TERMINTYP", "smallint", 2, "", false, false, false, null));
			// STATUSID exists only in this table, not in TERMIN, and follows the W$REFID pattern
			// with the second flag set.
			tableTerminerledigt.Properties.Add(new RecordProperty("STATUSID", "integer", 4, "W$REFID", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("MONAT", "smallint", 2, "", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null));
			// UNTERSCHRIFT is a plain blob without a sub_type, sized int.MaxValue. In the
			// handwritten SQL it binds as Binary, unlike the text blobs.
			tableTerminerledigt.Properties.Add(new RecordProperty("UNTERSCHRIFT", "blob", int.MaxValue, "", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("BEMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("REFERENZID", "integer", 4, "W$REFID", false, true, false, null));
			// LOCKED is a one-character W$BOOLX column with the second flag set, like STERN and
			// PFLICHTTERMIN in TERMIN. It binds as String with size 1.
			tableTerminerledigt.Properties.Add(new RecordProperty("LOCKED", "char", 1, "W$BOOLX", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("UTEXT", "blob sub_type 1", int.MaxValue, "", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("AUFGABENID", "integer", 4, "W$REFID", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("PARTEIID", "integer", 4, "W$REFID", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("STRINGFELD", "blob sub_type 1", int.MaxValue, "", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("BEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("ZTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("RECHID", "integer", 4, "W$REFID", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("RECHSTAT", "char", 1, "", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("ARCHIVID", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("PDFID", "integer", 4, "W$REFID", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("UNTERSCHRIFT2", "blob", int.MaxValue, "", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("UNTERSCHRIFT3", "blob", int.MaxValue, "", false, true, false, null));
			// LONGITUDE and LATITUDE are decimal width 8 in the W$GPS domain, with the second flag
			// set.
			tableTerminerledigt.Properties.Add(new RecordProperty("LONGITUDE", "decimal", 8, "W$GPS", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("LATITUDE", "decimal", 8, "W$GPS", false, true, false, null));
			// BEGINZEIT and ENDZEIT use W$SHORTNUM_N, like VONZEIT and BISZEIT in TERMIN, and bind
			// as Int16.
			tableTerminerledigt.Properties.Add(new RecordProperty("BEGINZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			tableTerminerledigt.Properties.Add(new RecordProperty("ENDZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			return tableTerminerledigt;
		}

		/// <summary>
		/// Same pattern as the other DbInfo overloads, built on GetDsTableTermintypen.
		/// </summary>
		public static TableDescription GetTableTermintypen(DbInfo dbVersion)
		{
			return new TableDescription(
				"Termintypen")
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableTermintypen()),
				AutoGenerateChangeSql = true,
			};
		}

		/// <summary>
		/// Uses the unconverted GetDsTableTermintypen result as the generator, with
		/// AutoGenerateChangeSql set as in every description here.
		/// </summary>
		public static TableDescription GetTableTermintypen()
		{
			return new TableDescription(
				"Termintypen")
			{
				SqlGenerator = GetDsTableTermintypen(),
				AutoGenerateChangeSql = true,
			};
		}

		/// <summary>
		/// Converts the generator-based description from the parameterless GetTableTermintypen for
		/// dbVersion.
		/// </summary>
		public static TableDescription GetTableTermintypenFix(DbInfo dbVersion)
		{
			return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableTermintypen());
		}
	}
}
