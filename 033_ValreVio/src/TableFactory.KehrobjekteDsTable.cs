/*
 * Builds a schema description for the KEHROBJEKTE table as a DsTable and fills it with one
 * RecordProperty per column. Each entry gives a column name, an SQL type, a size, a W$-prefixed
 * type name (empty for some columns) and four more arguments. In this table the fifth and seventh
 * arguments are false and the eighth is null for every column, so only the sixth varies. That
 * sixth argument is false on every W$BOOL_T and W$BOOL_F flag column and true on every column
 * whose type name ends in _N. The method keeps no state and touches no database.
 */
using MeldaVex.DBConnection;

namespace ValreVio
{
	public partial class TableFactory
	{
		/// <summary>
		/// Each call constructs a new DsTable and adds every column again from scratch; this method
		/// caches nothing.
		/// </summary>
		public static DsTable GetDsTableKehrobjekte()
		{
			// The table name is passed in upper case, as in the other DsTable factories of this
			// class (KESABRENNSTOFF, KESAFANGHERSTELLER), while their TableDescription objects use
			// mixed-case names.
			DsTable dsTable = new DsTable("KEHROBJEKTE");
			// For varchar columns the third argument equals the declared length, here 10. For
			// fixed-width types it is a constant per type throughout the list: 4 for integer and
			// numeric, 2 for smallint, 8 for timestamp and decimal, 1 for char. NUMMER, OBJEKT and
			// KUNDE share the same varchar(10) shape and the W$OBJNR type name.
			dsTable.Properties.Add(new RecordProperty("NUMMER", "varchar", 10, "W$OBJNR", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("KUNDE", "varchar", 10, "W$OBJNR", false, false, false, null));
			// ID and BEWOHNER are integer under W$ID, as are ADRESSEID and ORTID further down.
			// BESITZER and the three ROUTE columns are also integer but use W$REFID and pass true
			// in the sixth position.
			dsTable.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("BEWOHNER", "integer", 4, "W$ID", false, false, false, null));
			// PREISKLASSE, FIRMA, MODUS and JAHR are all smallint, but each uses its own type
			// name: W$SHORTID, W$SHORTNUM, W$MODUS and W$JAHR.
			dsTable.Properties.Add(new RecordProperty("PREISKLASSE", "smallint", 2, "W$SHORTID", false, false, false, null));
			// BEARBEITUNG is the only column typed W$DATUM_NOW and the only timestamp passing
			// false in the sixth position. Every other timestamp, such as AUFNAHME, the
			// LETZTERTERMIN columns and BESTELLDATUM, uses W$DATUM and passes true.
			dsTable.Properties.Add(new RecordProperty("BEARBEITUNG", "timestamp", 8, "W$DATUM_NOW", false, false, false, null));
			// The char(1) flag columns use W$BOOL_F or W$BOOL_T and always pass false as the sixth
			// argument. The B01 to B15 columns and SUBDIRCREATED are char(1) too, but use W$CHAR
			// and pass true.
			dsTable.Properties.Add(new RecordProperty("ALIQUOT", "char", 1, "W$BOOL_F", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("FIRMA", "smallint", 2, "W$SHORTNUM", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("MODUS", "smallint", 2, "W$MODUS", false, false, false, null));
			// KEHRBUCH is the first column passing true in the sixth position. From here on, true
			// and false entries alternate without a block structure, so a neighbouring line does
			// not tell which value a new column needs.
			dsTable.Properties.Add(new RecordProperty("KEHRBUCH", "varchar", 10, "W$KEHRBUCH", false, true, false, null));
			// MITARBEITER uses W$GESELLE with false in the sixth position. MITARBEITER2 and
			// MITARBEITER3 use W$GESELLE_N with true.
			dsTable.Properties.Add(new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("MITARBEITER2", "char", 1, "W$GESELLE_N", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("MITARBEITER3", "char", 1, "W$GESELLE_N", false, true, false, null));
			// WEGZEIT has the same numeric, size-4, W$KOMMA shape as Z01 to Z15 further down.
			dsTable.Properties.Add(new RecordProperty("WEGZEIT", "numeric", 4, "W$KOMMA", false, true, false, null));
			// PAUSCHALBETRAG is the only decimal column and the only one using W$CURRENCY_N.
			dsTable.Properties.Add(new RecordProperty("PAUSCHALBETRAG", "decimal", 8, "W$CURRENCY_N", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("ABRECHNEN", "char", 1, "W$BOOL_T", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("SUCHCODE", "varchar", 40, "W$TEXT40", false, true, false, null));
			// "blob sub_type 1" is the Firebird spelling of a text blob. Its size, 0x7fffffff,
			// equals int.MaxValue (2,147,483,647). The type name stays empty here, as it does for
			// the text blobs TEXT, VEREINBARUNG, KEHRPLANTEXT and MITARBEITERNOTIZ.
			dsTable.Properties.Add(new RecordProperty("FREITEXT", "blob sub_type 1", 0x7fffffff, "", false, true, false, null));
			// BAUJAHR is one of five non-blob columns with an empty type name; the others are
			// TITELNAME, ADRESSE, SELEKTION and FBART.
			dsTable.Properties.Add(new RecordProperty("BAUJAHR", "integer", 4, "", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("GEOHOEHE", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			// OBJEKTTYP shares varchar(255) and W$TEXTLARGE with INTERNEBEZEICHNUNG, NAME3, the
			// BESTELLUNG columns and TERMINANMERKUNG. ANREDE, GEBIET and FREI1 to FREI15 have the
			// same width but use W$EINGABE.
			dsTable.Properties.Add(new RecordProperty("OBJEKTTYP", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("BESITZER", "integer", 4, "W$REFID", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("OBJGEB", "numeric", 4, "W$PROZENT_N", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("KEHRKARTE", "char", 1, "W$BOOL_T", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("TEXT", "blob sub_type 1", 0x7fffffff, "", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("AUFNAHME", "timestamp", 8, "W$DATUM", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("JAHRESABSCHLUSS", "char", 1, "W$BOOL_T", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("ROUTE", "integer", 4, "W$REFID", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("ROUTE2", "integer", 4, "W$REFID", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("ROUTE3", "integer", 4, "W$REFID", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("QUITTIERUNG", "char", 1, "W$BOOL_F", false, false, false, null));
			// GEMEINDENR and ORTGEMEINDENR further down are both integer under W$GEMEINDE with
			// true in the sixth position.
			dsTable.Properties.Add(new RecordProperty("GEMEINDENR", "integer", 4, "W$GEMEINDE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("DRUCKTERMINE", "char", 1, "W$BOOL_F", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("FEUERBESCHAU", "timestamp", 8, "W$DATUM", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("MESSUNG", "timestamp", 8, "W$DATUM", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("VEREINBARUNG", "blob sub_type 1", 0x7fffffff, "", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("DRUCKKEHRTERMINE", "char", 1, "W$BOOL_F", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("KTMAIL", "char", 1, "W$BOOL_F", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("HK", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("AKTIVIERT", "char", 1, "W$BOOL_T", false, false, false, null));
			// JAHR uses W$JAHR and passes false in the sixth position, while FBJAHR further down
			// uses W$JAHR_N and passes true.
			dsTable.Properties.Add(new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("OBJEKTART", "varchar", 40, "W$TEXT40", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("INTERNEBEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("PERADRESSE", "char", 1, "W$BOOL_F", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("KEHRKUNDE", "char", 1, "W$BOOL_T", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			// Between SAMMELNR and SELEKTION, only SAMMELNR, NAME1, ADRESSEID, STRASSE, ORTID,
			// PLZ, ORT and STAAT pass false in the sixth position; every other column in that
			// stretch passes true.
			dsTable.Properties.Add(new RecordProperty("SAMMELNR", "varchar", 10, "W$SAMMELNR", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("TITELNAME", "varchar", 254, "", false, true, false, null));
			// NAME1, STRASSE and ORT share varchar(40) with W$NAME. NAME2 and NAME3 are wider (80
			// and 255) and use other type names.
			dsTable.Properties.Add(new RecordProperty("NAME1", "varchar", 40, "W$NAME", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("NAME2", "varchar", 80, "W$TEXT80", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("NAME3", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("VORNAME", "varchar", 40, "W$TEXT40", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("TITEL", "varchar", 40, "W$TEXT40", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("ANREDE", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("ADRESSEID", "integer", 4, "W$ID", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("VORWAHL", "varchar", 20, "W$TEXT20", false, true, false, null));
			// TEL1 to TEL3 and FAX share varchar(80) with W$TELNR, while VORWAHL above is
			// varchar(20) under W$TEXT20.
			dsTable.Properties.Add(new RecordProperty("TEL1", "varchar", 80, "W$TELNR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("TEL2", "varchar", 80, "W$TELNR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("TEL3", "varchar", 80, "W$TELNR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("SMSINDEX", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("EMAIL", "varchar", 80, "W$TEXT80", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("EMAIL2", "varchar", 80, "W$TEXT80", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("EMAILPERMISSION", "smallint", 2, "W$EMAILPERMISSION", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("BLZ", "integer", 4, "W$BLZ_N", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("KTONR", "varchar", 15, "W$KTONR", false, true, false, null));
			// IBAN is varchar(34), the maximum length of an IBAN. BLZ above is stored as integer
			// and KTONR as varchar(15).
			dsTable.Properties.Add(new RecordProperty("IBAN", "varchar", 34, "W$IBAN", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FAX", "varchar", 80, "W$TELNR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("STRASSE", "varchar", 40, "W$NAME", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("HNR", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("HNRTXT", "varchar", 40, "W$TEXT40", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("ADRESSE", "varchar", 255, "", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("GEBIET", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("ORTID", "integer", 4, "W$ID", false, false, false, null));
			// PLZ is varchar(6) and STAAT is varchar(3).
			dsTable.Properties.Add(new RecordProperty("PLZ", "varchar", 6, "W$PLZ", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("ORT", "varchar", 40, "W$NAME", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("STAAT", "varchar", 3, "W$STAAT", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("ORTGEMEINDENR", "integer", 4, "W$GEMEINDE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("BEZIRK", "varchar", 40, "W$TEXT40", false, true, false, null));
			// At 1024, SELEKTION is the widest varchar of the table; every other varchar is at
			// most 255.
			dsTable.Properties.Add(new RecordProperty("SELEKTION", "varchar", 1024, "", false, true, false, null));
			// LETZTERTERMIN1 to LETZTERTERMIN7 are seven timestamp columns that differ only in
			// name.
			dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN1", "timestamp", 8, "W$DATUM", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN2", "timestamp", 8, "W$DATUM", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN3", "timestamp", 8, "W$DATUM", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN4", "timestamp", 8, "W$DATUM", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN5", "timestamp", 8, "W$DATUM", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN6", "timestamp", 8, "W$DATUM", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN7", "timestamp", 8, "W$DATUM", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("KENNFARBE", "integer", 4, "W$FARBE_N", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FBJAHR", "smallint", 2, "W$JAHR_N", false, true, false, null));
			// FBART is a varchar(1) with an empty type name, not a char(1) like the flag columns.
			dsTable.Properties.Add(new RecordProperty("FBART", "varchar", 1, "", false, true, false, null));
			// FREI1 to FREI15 are fifteen identical varchar(255) W$EINGABE columns. The Z and B
			// groups that follow also have fifteen members each.
			dsTable.Properties.Add(new RecordProperty("FREI1", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI2", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI3", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI4", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI5", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI6", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI7", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI8", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI9", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI10", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI11", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI12", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI13", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI14", "varchar", 255, "W$EINGABE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("FREI15", "varchar", 255, "W$EINGABE", false, true, false, null));
			// The Z and B names use two-digit suffixes with a leading zero (Z01, B01), while FREI
			// uses plain numbers (FREI1), so the groups are not spelled alike.
			dsTable.Properties.Add(new RecordProperty("Z01", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z02", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z03", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z04", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z05", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z06", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z07", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z08", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z09", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z10", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z11", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z12", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z13", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z14", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("Z15", "numeric", 4, "W$KOMMA", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B01", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B02", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B03", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B04", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B05", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B06", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B07", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B08", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B09", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B10", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B11", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B12", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B13", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B14", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("B15", "char", 1, "W$CHAR", false, true, false, null));
			// BESTELLDATUM comes before four identical W$TEXTLARGE columns, BESTELLUNG1 to
			// BESTELLUNG4.
			dsTable.Properties.Add(new RecordProperty("BESTELLDATUM", "timestamp", 8, "W$DATUM", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("BESTELLUNG1", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("BESTELLUNG2", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("BESTELLUNG3", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("BESTELLUNG4", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("SUBDIR", "varchar", 20, "W$SUBDIR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("SUBDIRCREATED", "char", 1, "W$CHAR", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("KEHRPLANANKUNDE", "char", 1, "W$BOOL_F", false, false, false, null));
			dsTable.Properties.Add(new RecordProperty("TERMINANMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("KEHRPLANTEXT", "blob sub_type 1", 0x7fffffff, "", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("WUNSCHTAG", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
			dsTable.Properties.Add(new RecordProperty("MITARBEITERNOTIZ", "blob sub_type 1", 0x7fffffff, "", false, true, false, null));
			// INSKETCHCHIM closes the list as another W$BOOL_F flag with false in the sixth
			// position.
			dsTable.Properties.Add(new RecordProperty("INSKETCHCHIM", "char", 1, "W$BOOL_F", false, false, false, null));
// Returns the DsTable with every column above added. Nothing here checks the list for duplicate
// names or other errors.
return dsTable;
		}
	}
}
