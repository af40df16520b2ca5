/*
 * Describes the EMISSION and ERSCHWERNIS tables as DsTable column lists, and wraps them, along
 * with a FEUERSTAETTE description from GetDsTableFeuerstaette, in TableDescription objects. Each
 * column is a RecordProperty with name, SQL type, size and a W$ tag, plus optional flags. For each
 * table, the parameterless GetTable method uses the DsTable itself as SqlGenerator. The DbInfo
 * overload first passes the DsTable through TableFactoryLegacy.ConvertTable. The Fix methods
 * either convert a whole TableDescription or, for Erschwernis, write out the SQL statements and
 * parameters by hand. Every method builds new objects on each call and keeps no state between
 * calls.
 */
using System;
using System.Data;
using System.Linq;
using MeldaVex.DBConnection;

namespace ValreVio
{
	public partial class TableFactory
	{
		#region EMISSION
		/// <summary>
		/// Builds the EMISSION schema as one ordered list of RecordProperty entries. ID is given
		/// true as its fifth argument, as KENNUNG is in ERSCHWERNIS, where the hand-written SQL
		/// uses that column to find rows. The two text blobs, NOTIZ and STRINGFELD, use
		/// Int32.MaxValue as their size. FS_ZUG is the only entry here built with seven arguments.
		/// Adding a column means adding an entry to this list.
		/// </summary>
		public static DsTable GetDsTableEmission()
		{
			// The DsTable takes the upper-case table name used in SQL, unlike the mixed-case names
			// given to the TableDescription objects below.
			return new DsTable("EMISSION")
			{
				Properties =
				{
					new RecordProperty("ID", "integer", 4, "W$ID", true, false),
					new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false),
					new RecordProperty("FEUERSTAETTE", "varchar", 10, "W$SHORTNAME", false, false),
					new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false),
					new RecordProperty("PRUEFER", "integer", 4, "W$REFID"),
					new RecordProperty("BELASTUNG", "numeric", 4, "W$PROZ100"),
					new RecordProperty("ART", "varchar", 40, "W$TEXT40"),
					new RecordProperty("EM_ABGASTEMP", "numeric", 4, "W$KOMMA"),

					new RecordProperty("EM_HEIZRAUMTEMP", "numeric", 4, "W$KOMMA"),
					new RecordProperty("EM_CO2", "numeric", 4, "W$KOMMA"),
					new RecordProperty("EM_RUSSZAHL", "smallint", 2, "W$RUSSZAHL"),
					new RecordProperty("EM_STAUBGEHALT", "numeric", 4, "W$KOMMA"),
					new RecordProperty("EM_O2", "numeric", 4, "W$KOMMA"),
					new RecordProperty("OELFREIHEIT", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("NOTIZ", "blob sub_type 1", Int32.MaxValue, ""),
					new RecordProperty("EM_H2OTEMP", "numeric", 4, "W$KOMMA"),

					new RecordProperty("EM_DRUCK", "numeric", 4, "W$KOMMA"),
					new RecordProperty("EM_CO", "numeric", 4, ""),
					new RecordProperty("EM_NOX", "numeric", 4, ""),
					new RecordProperty("EM_COUNVERD", "numeric", 4, ""),
					new RecordProperty("EM_NOUNVERD", "numeric", 4, ""),
					new RecordProperty("OK", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("FREI1", "varchar", 255, "W$EINGABE"),
					new RecordProperty("FREI2", "varchar", 255, "W$EINGABE"),

					new RecordProperty("FREI3", "varchar", 255, "W$EINGABE"),
					new RecordProperty("FREI4", "varchar", 255, "W$EINGABE"),
					new RecordProperty("FREI5", "varchar", 255, "W$EINGABE"),
					new RecordProperty("FREI6", "varchar", 255, "W$EINGABE"),
					new RecordProperty("FREI7", "varchar", 255, "W$EINGABE"),
					new RecordProperty("FREI8", "varchar", 255, "W$EINGABE"),
					new RecordProperty("FREI9", "varchar", 255, "W$EINGABE"),
					new RecordProperty("ANLASS", "varchar", 255, "W$EINGABE"),

					new RecordProperty("KESSELDICHT", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("REGELUNG", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("HEIZFLAECHE", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("ZUENDVORGANG", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("RAUCHGASKLAPPE", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("EXPLKLAPPE", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("RUSSBELAG", "char", 1, ""),
					new RecordProperty("STROEMUNG", "char", 1, "W$BOOLCHECK"),

					new RecordProperty("SCHIKANE", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("BELUEFTUNG", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("ENTLUEFTUNG", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("ROST", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("BRENNSTOFFOK", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("LRG", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("PROGRAMM", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("ZUSATZEINR", "char", 1, "W$BOOLCHECK"),

					new RecordProperty("MESSGERAET1", "integer", 4, "W$REFID"),
					new RecordProperty("MESSGERAET2", "integer", 4, "W$REFID"),
					new RecordProperty("MESSGERAET3", "integer", 4, "W$REFID"),
					new RecordProperty("VERLUST", "numeric", 4, "W$KOMMA"),
					new RecordProperty("VERLUSTMANUELL", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("VERBRAUCH", "numeric", 4, "W$KOMMA"),
					new RecordProperty("STRAHLUNG_JN", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("O2_BEZUG", "numeric", 4, "W$KOMMA"),

					new RecordProperty("RUSS1", "smallint", 2, "W$RUSSZAHL"),
					new RecordProperty("RUSS2", "smallint", 2, "W$RUSSZAHL"),
					new RecordProperty("RUSS3", "smallint", 2, "W$RUSSZAHL"),
					new RecordProperty("EINHEIT", "smallint", 2, "", false, false),
					new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID"),
					new RecordProperty("STRINGFELD", "blob sub_type 1", Int32.MaxValue, ""),
					new RecordProperty("FRIST", "timestamp", 8, "W$DATUM"),
					new RecordProperty("TL_ABGASTEMP", "numeric", 4, "W$KOMMA"),

					new RecordProperty("TL_HEIZRAUMTEMP", "numeric", 4, "W$KOMMA"),
					new RecordProperty("TL_CO2", "numeric", 4, "W$KOMMA"),
					new RecordProperty("TL_O2", "numeric", 4, "W$KOMMA"),
					new RecordProperty("TL_DRUCK", "numeric", 4, "W$KOMMA"),
					new RecordProperty("TL_CO", "numeric", 4, ""),
					new RecordProperty("TL_NOX", "numeric", 4, ""),
					new RecordProperty("TL_COUNVERD", "numeric", 4, ""),
					new RecordProperty("TL_NOUNVERD", "numeric", 4, ""),

					new RecordProperty("TL_VERLUST", "numeric", 4, ""),
					new RecordProperty("TL_H2OTEMP", "numeric", 4, ""),
					new RecordProperty("SICHERHEITOK", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("VERBINDUNGSSTKOK", "char", 1, "W$BOOLCHECK"),
					new RecordProperty("ARCHIVID", "smallint", 2, "W$SHORTNUM_N"),
					new RecordProperty("PDFID", "integer", 4, "W$REFID"),
					new RecordProperty("FS_ZUG", "decimal", 4, "", false, true, true),
					new RecordProperty("B01", "char", 1, "W$CHAR"),
					new RecordProperty("B02", "char", 1, "W$CHAR"),
					new RecordProperty("B03", "char", 1, "W$CHAR"),
					new RecordProperty("B04", "char", 1, "W$CHAR"),
					new RecordProperty("B05", "char", 1, "W$CHAR"),
					new RecordProperty("B06", "char", 1, "W$CHAR"),
					new RecordProperty("B07", "char", 1, "W$CHAR"),
					new RecordProperty("B08", "char", 1, "W$CHAR"),
					new RecordProperty("B09", "char", 1, "W$CHAR"),
					new RecordProperty("B10", "char", 1, "W$CHAR"),
					new RecordProperty("B11", "char", 1, "W$CHAR"),
					new RecordProperty("B12", "char", 1, "W$CHAR"),
					new RecordProperty("B13", "char", 1, "W$CHAR"),
					new RecordProperty("B14", "char", 1, "W$CHAR"),
					new RecordProperty("B15", "char", 1, "W$CHAR"),
					new RecordProperty("Z01", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z02", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z03", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z04", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z05", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z06", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z07", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z08", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z09", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z10", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z11", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z12", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z13", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z14", "numeric", 4, "W$KOMMA"),
					new RecordProperty("Z15", "numeric", 4, "W$KOMMA"),
					new RecordProperty("FREI10", "varchar", 255, "W$EINGABE"),
					new RecordProperty("FREI11", "varchar", 255, "W$EINGABE"),
					new RecordProperty("FREI12", "varchar", 255, "W$EINGABE"),
					new RecordProperty("FREI13", "varchar", 255, "W$EINGABE"),
					new RecordProperty("FREI14", "varchar", 255, "W$EINGABE"),
					new RecordProperty("FREI15", "varchar", 255, "W$EINGABE"),
					new RecordProperty("HDBDATUM", "timestamp", 8, "W$DATUM"),
					new RecordProperty("HDBSTATUS", "char", 1, "W$HDBSTATUS"),
					new RecordProperty("HDBERRMESS", "char", 255, "W$ERRMESS")
				}
			};
		}
		#endregion

		#region Erschwernis
		/// <summary>
		/// ConvertTable receives the DbInfo and a fresh ERSCHWERNIS DsTable, and its result becomes
		/// the SqlGenerator. The description therefore carries the converted form rather than the
		/// raw column list.
		/// </summary>
		public static TableDescription GetTableErschwernis(DbInfo dbVersion)
		{
			return new TableDescription("Erschwernis")
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableErschwernis()),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Without a DbInfo, the raw DsTable from GetDsTableErschwernis is used unchanged as
		/// SqlGenerator. GetTableErschwernisFix(DbInfo) builds on this method, not on the
		/// hand-written parameterless Fix variant.
		/// </summary>
		public static TableDescription GetTableErschwernis()
        {
			return new TableDescription("Erschwernis")
			{
				SqlGenerator = GetDsTableErschwernis(),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Converts the whole TableDescription from GetTableErschwernis() in one step, so the
		/// DbInfo is applied to the description, not to the DsTable as in
		/// GetTableErschwernis(DbInfo). The SQL written out in GetTableErschwernisFix() plays no
		/// part here.
		/// </summary>
		public static TableDescription GetTableErschwernisFix(DbInfo dbVersion)
		{
			return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableErschwernis());
		}

		public static TableDescription GetTableErschwernisFix()
        {
			// The SELECT and INSERT column lists follow the same order as the DsTable entries,
			// with ID last.
			return new TableDescription("Erschwernis")
			{
				SqlSelect =
					@"SELECT KENNUNG, TEXT, BETRAG, ZUSCHLAG, LASTCHANGEID, ID
							FROM ERSCHWERNIS",
				SqlInsert =
					@"INSERT INTO ERSCHWERNIS (
							KENNUNG, TEXT, BETRAG, ZUSCHLAG, LASTCHANGEID, ID)
							VALUES (
							@Kennung, @Text, @Betrag, @Zuschlag, @Lastchangeid, @Id)",
				SqlUpdate =
					@"UPDATE ERSCHWERNIS SET
							KENNUNG=@Kennung, TEXT=@Text, BETRAG=@Betrag, ZUSCHLAG=@Zuschlag, LASTCHANGEID=@Lastchangeid, ID=@Id
							WHERE KENNUNG=@Kennung",
				SqlDelete =
					@"DELETE FROM ERSCHWERNIS WHERE KENNUNG=@Kennung",
				AutoGenerateChangeSql = true,
				Parameters =
				{
					new SqlParameterData("@Kennung", DbType.String, 2),
					new SqlParameterData("@Text", DbType.String, 40),
					new SqlParameterData("@Betrag", DbType.Double),
					new SqlParameterData("@Zuschlag", DbType.Single),
					new SqlParameterData("@Lastchangeid", DbType.Int32),
					new SqlParameterData("@Id", DbType.Int32)
				},
				ParameterCreated = true
			};
		}

		/// <summary>
		/// Column list for ERSCHWERNIS. KENNUNG, a two-character varchar, is the entry given true
		/// as fifth argument and is the key in the hand-written statements. ID is a plain integer
		/// with both flags false. Both GetTableErschwernis overloads start from this list.
		/// </summary>
		public static DsTable GetDsTableErschwernis()
		{
			return new DsTable("ERSCHWERNIS")
			{
				Properties =
				{
					new RecordProperty("KENNUNG", "varchar", 2, "", true, false),
					new RecordProperty("TEXT", "varchar", 40, "W$TEXT40"),
					new RecordProperty("BETRAG", "decimal", 8, "", false, false),
					new RecordProperty("ZUSCHLAG", "numeric", 4, "", false, false),
					new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID"),
					new RecordProperty("ID", "integer", 4, "W$INTEGER", false, false)
				}
			};
		}
		#endregion

		#region Feuerstaette
		/// <summary>
		/// Same pattern as Erschwernis: ConvertTable converts the DsTable from
		/// GetDsTableFeuerstaette for the given DbInfo before it is set as SqlGenerator.
		/// </summary>
		public static TableDescription GetTableFeuerstaette(DbInfo dbVersion)
		{
			return new TableDescription("Feuerstaette")
			{
				SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableFeuerstaette()),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Uses the unconverted DsTable. GetTableFeuerstaetteFix(DbInfo) starts from this
		/// description.
		/// </summary>
		public static TableDescription GetTableFeuerstaette()
		{
			return new TableDescription("Feuerstaette")
			{
				SqlGenerator = GetDsTableFeuerstaette(),
				AutoGenerateChangeSql = true
			};
		}

		/// <summary>
		/// Applies ConvertTable to the full description from GetTableFeuerstaette(), as
		/// GetTableErschwernisFix(DbInfo) does for its table.
		/// </summary>
		public static TableDescription GetTableFeuerstaetteFix(DbInfo dbVersion)
		{
			return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableFeuerstaette());
		}
        #endregion
    }
}
