/*
 * Builds a DsTable column layout for each of seven tables from RecordProperty entries that give a
 * column name, an SQL type, a size, a fourth string and flags. Every method is static, takes no
 * input and shares no state with the others; each call constructs a fresh DsTable, so a caller may
 * change the returned Properties without affecting later calls. All layouts follow one pattern: a
 * key column flagged TaKey comes first, and every other column passes IsNullable: true. Each char
 * column has size 1 and carries "W$BOOLCHECK", and sizes pair integer with 4, smallint with 2,
 * numeric with 4, and double precision and timestamp with 8.
 */
using System;
using MeldaVex.DBConnection;

namespace ValreVio
{
	/// <summary>
	/// Column layouts that the GetTable* methods call and the first commit lacks, written from
	/// the Di classes of the tables (string columns as varchar(255)).
	/// </summary>
	public partial class TableFactory
	{
		/// <summary>
		/// Describes OBJEKT_JAHR, keyed by the integer ID with "W$ID". Every other column is
		/// nullable, so the layout allows a row that has only its ID set. Text columns here are all
		/// varchar(255). Each char(1) column, such as ALIQUOT, ABRECHNEN, AKTIVIERT or KEHRKUNDE,
		/// carries "W$BOOLCHECK", and a new column of that kind should take the same form to match
		/// them.
		/// </summary>
		public static DsTable GetDsTableObjekt_jahr()
		{
			// The collection initializer on Properties does not assign a new collection: it calls
			// Add with each entry on the collection that the DsTable constructor already created.
			// That constructor must therefore leave Properties non-null, or this line throws a
			// NullReferenceException. Numbered families such as ROUTE to ROUTE3, MITARBEITER to
			// MITARBEITER3, TOUR1 to TOUR6 and SORT1 to SORT6 are separate columns, each written
			// out by hand. The TOUR columns are smallint, while the SORT columns are double
			// precision.
			return new DsTable("OBJEKT_JAHR")
			{
				Properties =
				{
					new RecordProperty("ID", "integer", 4, "W$ID", TaKey: true),
					new RecordProperty("OBJEKT", "varchar", 255, "", IsNullable: true),
					new RecordProperty("JAHR", "smallint", 2, "", IsNullable: true),
					new RecordProperty("KUNDE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ALIQUOT", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("JAHRESABSCHLUSS", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("FIRMA", "smallint", 2, "", IsNullable: true),
					new RecordProperty("MODUS", "smallint", 2, "", IsNullable: true),
					new RecordProperty("ABRECHNEN", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("AKTIVIERT", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("PREISKLASSE", "smallint", 2, "", IsNullable: true),
					new RecordProperty("QUITTIERUNG", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("SAMMELNR", "varchar", 255, "", IsNullable: true),
					new RecordProperty("OBJEKTID", "integer", 4, "", IsNullable: true),
					new RecordProperty("BEWOHNER", "integer", 4, "", IsNullable: true),
					new RecordProperty("KEHRKARTE", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("DRUCKTERMINE", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("DRUCKKEHRTERMINE", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("KEHRKUNDE", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("PERADRESSE", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("KEHRBUCHTEXT", "varchar", 255, "", IsNullable: true),
					new RecordProperty("PAUSCHALBETRAG", "double precision", 8, "", IsNullable: true),
					new RecordProperty("OBJGEB", "numeric", 4, "", IsNullable: true),
					new RecordProperty("LASTCHANGEID", "integer", 4, "", IsNullable: true),
					new RecordProperty("ARBEITSSTATUS", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ROUTE", "integer", 4, "", IsNullable: true),
					new RecordProperty("ROUTE2", "integer", 4, "", IsNullable: true),
					new RecordProperty("ROUTE3", "integer", 4, "", IsNullable: true),
					new RecordProperty("MITARBEITER", "varchar", 255, "", IsNullable: true),
					new RecordProperty("MITARBEITER2", "varchar", 255, "", IsNullable: true),
					new RecordProperty("MITARBEITER3", "varchar", 255, "", IsNullable: true),
					new RecordProperty("LASTCHANGED", "timestamp", 8, "", IsNullable: true),
					new RecordProperty("KEHRBUCH", "varchar", 255, "", IsNullable: true),
					new RecordProperty("TERMINFIXIERUNG", "smallint", 2, "", IsNullable: true),
					new RecordProperty("KONTROLLEKEHRUNG", "smallint", 2, "", IsNullable: true),
					new RecordProperty("TERMINSTATUS", "varchar", 255, "", IsNullable: true),
					new RecordProperty("SUCHCODE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("TOURFOLGE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("TOUR1", "smallint", 2, "", IsNullable: true),
					new RecordProperty("TOUR2", "smallint", 2, "", IsNullable: true),
					new RecordProperty("TOUR3", "smallint", 2, "", IsNullable: true),
					new RecordProperty("TOUR4", "smallint", 2, "", IsNullable: true),
					new RecordProperty("TOUR5", "smallint", 2, "", IsNullable: true),
					new RecordProperty("TOUR6", "smallint", 2, "", IsNullable: true),
					new RecordProperty("SORT1", "double precision", 8, "", IsNullable: true),
					new RecordProperty("SORT2", "double precision", 8, "", IsNullable: true),
					new RecordProperty("SORT3", "double precision", 8, "", IsNullable: true),
					new RecordProperty("SORT4", "double precision", 8, "", IsNullable: true),
					new RecordProperty("SORT5", "double precision", 8, "", IsNullable: true),
					new RecordProperty("SORT6", "double precision", 8, "", IsNullable: true),
					new RecordProperty("KEHRGANG", "varchar", 255, "", IsNullable: true)
				}
			};
		}

		/// <summary>
		/// Describes RAUCHFANG, keyed by the integer ID, and it is the widest layout in this class.
		/// SORTFANG is the only column here passed computed: true, the same flag it gets in
		/// VW_LEISTUNG. A further computed column must pass that flag as well, or it is described
		/// exactly like the plain columns around it.
		/// </summary>
		public static DsTable GetDsTableRauchfang()
		{
			// Several families are written out column by column: FREI1 to FREI9 near the top and
			// FREI10 to FREI15 further down, B01 to B15 as varchar(255), Z01 to Z15 as numeric
			// with size 4, and BEZ1 to BEZ3. Because the FREI numbering is split into two runs,
			// both places must be checked before adding the next FREI column. The id-like columns
			// KESAHERSTELLERID, KESATYPID, HERSTELLERID, PARTEIID, STOCKWERKID and
			// RAUCHFANGGRUPPEID are plain nullable integers with an empty fourth string, unlike
			// PERSON in FIRMA. GUID and PROJEKTGUID are varchar(255).
			return new DsTable("RAUCHFANG")
			{
				Properties =
				{
					new RecordProperty("ID", "integer", 4, "W$ID", TaKey: true),
					new RecordProperty("OBJEKT", "varchar", 255, "", IsNullable: true),
					new RecordProperty("BEZEICHNUNG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("TYPBEZEICHNUNG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("DURCHMESSER1", "numeric", 4, "", IsNullable: true),
					new RecordProperty("DURCHMESSER2", "numeric", 4, "", IsNullable: true),
					new RecordProperty("FANGHOEHE", "numeric", 4, "", IsNullable: true),
					new RecordProperty("FANGART", "varchar", 255, "", IsNullable: true),
					new RecordProperty("WAERMESCHUTZ", "smallint", 2, "", IsNullable: true),
					new RecordProperty("BEFEUERUNG", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("KEHRTUER", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("PUTZTUER", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("ZUGANG", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("NOTIZ", "varchar", 255, "", IsNullable: true),
					new RecordProperty("LAGE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FANGART_DRUCK", "varchar", 255, "", IsNullable: true),
					new RecordProperty("NEBENLUFT", "varchar", 255, "", IsNullable: true),
					new RecordProperty("EXPLOSION", "varchar", 255, "", IsNullable: true),
					new RecordProperty("BAUSTOFF", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KONDENSATABLAUF", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KOPFAUSBILDUNG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KLAPPEIMFANG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("LAGEPUTZTUER", "varchar", 255, "", IsNullable: true),
					new RecordProperty("LAGEKEHRTUER", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KEHRUNGVON", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ANSCHLUSS", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ANZAHL", "smallint", 2, "", IsNullable: true),
					new RecordProperty("WIRKFANGHOEHE", "numeric", 4, "", IsNullable: true),
					new RecordProperty("FREI1", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FREI2", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FREI3", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FREI4", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FREI5", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FREI6", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FREI7", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FREI8", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FREI9", "varchar", 255, "", IsNullable: true),
					new RecordProperty("GRUPPE", "smallint", 2, "", IsNullable: true),
					new RecordProperty("FANGSYSTEM", "varchar", 255, "", IsNullable: true),
					new RecordProperty("SORTFANG", "varchar", 255, "", IsNullable: true, computed: true),
					new RecordProperty("CEZEICHENVORH", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("CEZEICHEN", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ANRGESCHOSSE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("LECKRATESOLL", "numeric", 4, "", IsNullable: true),
					new RecordProperty("LECKRATEIST", "numeric", 4, "", IsNullable: true),
					new RecordProperty("UAZEICHENVORH", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("UAZEICHEN", "varchar", 255, "", IsNullable: true),
					new RecordProperty("LASTCHANGEID", "integer", 4, "", IsNullable: true),
					new RecordProperty("STRINGFELD", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FTYP", "smallint", 2, "", IsNullable: true),
					new RecordProperty("LAENGE", "numeric", 4, "", IsNullable: true),
					new RecordProperty("HOEHEKALT", "numeric", 4, "", IsNullable: true),
					new RecordProperty("HOEHEDACH", "numeric", 4, "", IsNullable: true),
					new RecordProperty("RINGSPALT", "numeric", 4, "", IsNullable: true),
					new RecordProperty("B01", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B02", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B03", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B04", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B05", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B06", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B07", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B08", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B09", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B10", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B11", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B12", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B13", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B14", "varchar", 255, "", IsNullable: true),
					new RecordProperty("B15", "varchar", 255, "", IsNullable: true),
					new RecordProperty("Z01", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z02", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z03", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z04", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z05", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z06", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z07", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z08", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z09", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z10", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z11", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z12", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z13", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z14", "numeric", 4, "", IsNullable: true),
					new RecordProperty("Z15", "numeric", 4, "", IsNullable: true),
					new RecordProperty("FREI10", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FREI11", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FREI12", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FREI13", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FREI14", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FREI15", "varchar", 255, "", IsNullable: true),
					new RecordProperty("BEZ1", "varchar", 255, "", IsNullable: true),
					new RecordProperty("BEZ2", "varchar", 255, "", IsNullable: true),
					new RecordProperty("BEZ3", "varchar", 255, "", IsNullable: true),
					new RecordProperty("BAUJAHR", "smallint", 2, "", IsNullable: true),
					new RecordProperty("FABRIKAT", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FANGTYPE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("TEMPERATURKLASSE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("RUSSBRANDKLASSE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KONDENSATKLASSE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("CHKRUSSBRAND", "varchar", 255, "", IsNullable: true),
					new RecordProperty("CHKFEUCHTE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("CHKLUFT", "varchar", 255, "", IsNullable: true),
					new RecordProperty("CHKRUECKSTROM", "varchar", 255, "", IsNullable: true),
					new RecordProperty("CHKPRUEFOEFFNUNG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KESAHERSTELLERID", "integer", 4, "", IsNullable: true),
					new RecordProperty("KESATYPID", "integer", 4, "", IsNullable: true),
					new RecordProperty("HERSTELLERID", "integer", 4, "", IsNullable: true),
					new RecordProperty("PARTEIID", "integer", 4, "", IsNullable: true),
					new RecordProperty("STOCKWERKID", "integer", 4, "", IsNullable: true),
					new RecordProperty("RAUCHFANGGRUPPEID", "integer", 4, "", IsNullable: true),
					new RecordProperty("AUSSEN", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("PROJEKTGUID", "varchar", 255, "", IsNullable: true),
					new RecordProperty("GUID", "varchar", 255, "", IsNullable: true)
				}
			};
		}

		/// <summary>
		/// Describes VW_LEISTUNG, keyed by the integer ID. It passes computed: true on two columns,
		/// SORTFANG and SORTFEUER. Several columns share names with RAUCHFANG or OBJEKT_JAHR
		/// (OBJEKT, KUNDE, MITARBEITER, ROUTE, PARTEIID, BEZEICHNUNG) and have the same types as
		/// there. GRUPPE is the exception: it is smallint in RAUCHFANG but varchar(255) here, so
		/// code that treats it as one type in both layouts will not match.
		/// </summary>
		public static DsTable GetDsTableVwLeistung()
		{
			// JAHR, JAHRNEXT, JAHRESMODUS, LFDNR and ABRSTATUS are smallint, and STK, GM, ZUSCHLAG
			// and GEBZUSCHLAG are numeric with size 4. PAUSCHALE is double precision, and
			// LETZTEKEHRUNG is the only timestamp. PLANTAG and KEHRTAG are varchar(255) rather
			// than timestamp, so anything reading them through this layout gets text. AKTIVIERT
			// and GELOESCHT are the char(1) columns with "W$BOOLCHECK".
			return new DsTable("VW_LEISTUNG")
			{
				Properties =
				{
					new RecordProperty("ID", "integer", 4, "W$ID", TaKey: true),
					new RecordProperty("KBID", "integer", 4, "", IsNullable: true),
					new RecordProperty("JAHR", "smallint", 2, "", IsNullable: true),
					new RecordProperty("TARIF", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KEHRUNG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("MITARBEITER", "varchar", 255, "", IsNullable: true),
					new RecordProperty("PLANTAG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KEHRTAG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("VERSUCHE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("AKTIVIERT", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("KEHRINFO", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ROUTE", "integer", 4, "", IsNullable: true),
					new RecordProperty("PLANMITARBEITER", "varchar", 255, "", IsNullable: true),
					new RecordProperty("OBJEKT", "varchar", 255, "", IsNullable: true),
					new RecordProperty("RAUCHFANG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("FEUERSTAETTE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("TARIFPLAN", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KUNDE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("JAHRESMODUS", "smallint", 2, "", IsNullable: true),
					new RecordProperty("JAHRNEXT", "smallint", 2, "", IsNullable: true),
					new RecordProperty("JAHRESPLANKEHRUNG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KEHRUNGPLAN", "varchar", 255, "", IsNullable: true),
					new RecordProperty("PARTEIID", "integer", 4, "", IsNullable: true),
					new RecordProperty("LFDNR", "smallint", 2, "", IsNullable: true),
					new RecordProperty("ERSCHWERNIS", "varchar", 255, "", IsNullable: true),
					new RecordProperty("BRENNSTOFF", "varchar", 255, "", IsNullable: true),
					new RecordProperty("TEXT", "varchar", 255, "", IsNullable: true),
					new RecordProperty("STK", "numeric", 4, "", IsNullable: true),
					new RecordProperty("GM", "numeric", 4, "", IsNullable: true),
					new RecordProperty("PAUSCHALE", "double precision", 8, "", IsNullable: true),
					new RecordProperty("ZUSCHLAG", "numeric", 4, "", IsNullable: true),
					new RecordProperty("GEBZUSCHLAG", "numeric", 4, "", IsNullable: true),
					new RecordProperty("BEZEICHNUNG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("SORTFANG", "varchar", 255, "", IsNullable: true, computed: true),
					new RecordProperty("SORTFEUER", "varchar", 255, "", IsNullable: true, computed: true),
					new RecordProperty("GELOESCHT", "char", 1, "W$BOOLCHECK", IsNullable: true),
					new RecordProperty("RECHNUNGSTEXT", "varchar", 255, "", IsNullable: true),
					new RecordProperty("EXTRA", "varchar", 255, "", IsNullable: true),
					new RecordProperty("LETZTEKEHRUNG", "timestamp", 8, "", IsNullable: true),
					new RecordProperty("ABRSTATUS", "smallint", 2, "", IsNullable: true),
					new RecordProperty("GRUPPE", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KURZTEXT", "varchar", 255, "", IsNullable: true),
					new RecordProperty("TEXTFELD1", "varchar", 255, "", IsNullable: true),
					new RecordProperty("TEXTFELD2", "varchar", 255, "", IsNullable: true),
					new RecordProperty("TEXTFELD3", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ZUSATZINFO", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ANMERKUNG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("VERBERGEN", "varchar", 255, "", IsNullable: true)
				}
			};
		}

		/// <summary>
		/// Describes ARCHIVDB: the integer key ID plus four nullable columns. SERVER and PFAD are
		/// varchar(255), DATUM is a timestamp, and ISDB is char(1) with "W$BOOLCHECK".
		/// </summary>
		public static DsTable GetDsTableArchivdb()
		{
			return new DsTable("ARCHIVDB")
			{
				Properties =
				{
					new RecordProperty("ID", "integer", 4, "W$ID", TaKey: true),
					new RecordProperty("SERVER", "varchar", 255, "", IsNullable: true),
					new RecordProperty("PFAD", "varchar", 255, "", IsNullable: true),
					new RecordProperty("DATUM", "timestamp", 8, "", IsNullable: true),
					new RecordProperty("ISDB", "char", 1, "W$BOOLCHECK", IsNullable: true)
				}
			};
		}

		/// <summary>
		/// Describes KESAFANGTYPEN, keyed by ID. HERSTELLERID is an integer, as in RAUCHFANG, and
		/// KATEGORIEID is a smallint. Every other column is varchar(255), including the lettered
		/// variants BEZEICHNUNG, BEZEICHNUNGB and BEZEICHNUNGC, LEISTA and LEISTB, and ZULASSUNGA
		/// and ZULASSUNGB, so each further variant is one more varchar entry in this list.
		/// </summary>
		public static DsTable GetDsTableKesafangtypen()
		{
			return new DsTable("KESAFANGTYPEN")
			{
				Properties =
				{
					new RecordProperty("ID", "integer", 4, "W$ID", TaKey: true),
					new RecordProperty("HERSTELLERID", "integer", 4, "", IsNullable: true),
					new RecordProperty("KATEGORIEID", "smallint", 2, "", IsNullable: true),
					new RecordProperty("BEZEICHNUNG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("BEZEICHNUNGB", "varchar", 255, "", IsNullable: true),
					new RecordProperty("BEZEICHNUNGC", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KLASSTEMP", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KLASSDRUCK", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KLASSTROCKENFEUCHT", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KORROSIONSWID", "varchar", 255, "", IsNullable: true),
					new RecordProperty("RUSSBRANDBEST", "varchar", 255, "", IsNullable: true),
					new RecordProperty("KONFORMITAET", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ZERTGEGENSTAND", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ZERTGUELTIG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ZULASSUNG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ZUSZULASSUNG", "varchar", 255, "", IsNullable: true),
					new RecordProperty("LEISTA", "varchar", 255, "", IsNullable: true),
					new RecordProperty("LEISTB", "varchar", 255, "", IsNullable: true),
					new RecordProperty("CEZEICHEN", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ZULASSUNGA", "varchar", 255, "", IsNullable: true),
					new RecordProperty("ZULASSUNGB", "varchar", 255, "", IsNullable: true)
				}
			};
		}

		/// <summary>
		/// TERMINTYPEN is the smallest layout: the integer key ID and one nullable KATEGORIE
		/// column. KATEGORIE has size 40, not the 255 used for text columns in the larger layouts,
		/// so a category value longer than 40 does not fit this description.
		/// </summary>
		public static DsTable GetDsTableTermintypen()
		{
			return new DsTable("TERMINTYPEN")
			{
				Properties =
				{
					new RecordProperty("ID", "integer", 4, "W$ID", TaKey: true),
					new RecordProperty("KATEGORIE", "varchar", 40, "", IsNullable: true)
				}
			};
		}

		/// <summary>
		/// FIRMA breaks the shared pattern. Its key is BEZEICHNUNG, a smallint flagged TaKey, and
		/// it has no ID column and no "W$ID". PERSON is an integer carrying "W$REFID", and FREI1 to
		/// FREI5 are varchar(255) carrying "W$EINGABE"; these are the only columns in this class
		/// that use those two strings.
		/// </summary>
		public static DsTable GetDsTableFirma()
		{
			// Text sizes vary here. DVRNR, UIDNR, FIRMENBUCHNR, CREDITORID, BETRIEBNR and STEUERNR
			// have size 40, the user and password columns and EIBLIEFERID have size 80, and only
			// FREI1 to FREI5 reach 255. EIBLFDNR is the only integer column besides PERSON, and no
			// column in FIRMA is char(1).
			return new DsTable("FIRMA")
			{
				Properties =
				{
					new RecordProperty("BEZEICHNUNG", "smallint", 2, "", TaKey: true),
					new RecordProperty("PERSON", "integer", 4, "W$REFID", IsNullable: true),
					new RecordProperty("DVRNR", "varchar", 40, "", IsNullable: true),
					new RecordProperty("UIDNR", "varchar", 40, "", IsNullable: true),
					new RecordProperty("FIRMENBUCHNR", "varchar", 40, "", IsNullable: true),
					new RecordProperty("CREDITORID", "varchar", 40, "", IsNullable: true),
					new RecordProperty("BETRIEBNR", "varchar", 40, "", IsNullable: true),
					new RecordProperty("HDBUSER", "varchar", 80, "", IsNullable: true),
					new RecordProperty("HDBPASSWORT", "varchar", 80, "", IsNullable: true),
					new RecordProperty("EIBUSER", "varchar", 80, "", IsNullable: true),
					new RecordProperty("EIBPASSWORT", "varchar", 80, "", IsNullable: true),
					new RecordProperty("EIBLIEFERID", "varchar", 80, "", IsNullable: true),
					new RecordProperty("STEUERNR", "varchar", 40, "", IsNullable: true),
					new RecordProperty("EIBLFDNR", "integer", 4, "", IsNullable: true),
					new RecordProperty("FREI1", "varchar", 255, "W$EINGABE", IsNullable: true),
					new RecordProperty("FREI2", "varchar", 255, "W$EINGABE", IsNullable: true),
					new RecordProperty("FREI3", "varchar", 255, "W$EINGABE", IsNullable: true),
					new RecordProperty("FREI4", "varchar", 255, "W$EINGABE", IsNullable: true),
					new RecordProperty("FREI5", "varchar", 255, "W$EINGABE", IsNullable: true)
				}
			};
		}
	}
}
