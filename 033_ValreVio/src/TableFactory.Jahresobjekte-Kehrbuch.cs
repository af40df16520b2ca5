/*
 * Defines the column layouts and table descriptions for the JAHRESOBJEKTE, KALENDER and Kehrbuch
 * tables in the partial TableFactory class. GetDsTableJahresobjekte and GetDsTableKalender each
 * build a new DsTable by appending one RecordProperty per column in a fixed order, giving the
 * column name, SQL type, size, a W$ type name and three flags. The Kalender and Kehrbuch methods
 * wrap a DsTable in a TableDescription whose SqlGenerator is either the raw DsTable or the result
 * of TableFactoryLegacy.ConvertTable for a DbInfo, with AutoGenerateChangeSql switched on.
 * GetTableKalenderFix() instead writes out its select, insert, update and delete statements and
 * their typed parameters by hand. None of the methods reads or writes a field, so they can be
 * called in any order.
 */
using System.Data;
using MeldaVex.DBConnection;
using ValreVio.TablesEnhanced;

namespace ValreVio
{
    public partial class TableFactory
    {
        #region Jahresobjekte
        /// <summary>
        /// Builds the JAHRESOBJEKTE layout with one Add call per column, 196 in all, and returns
        /// it. Nothing is read from a database or cached, and the DsTable and every RecordProperty
        /// are created anew on each call, so a caller may change the result without affecting later
        /// calls.
        /// </summary>
        public static DsTable GetDsTableJahresobjekte()
        {
            // The DsTable gets the upper-case table name. The TableDescription wrappers further
            // down use mixed-case names such as "Kalender", while the DsTable they wrap keeps the
            // upper-case name.
            DsTable dsTable = new DsTable("JAHRESOBJEKTE");

            // The arguments are the column name, SQL type, size, W$ type name and three flags. The
            // size is the declared length for char and varchar (10 here). For the fixed types this
            // file uses the same width every time: integer 4, smallint 2, timestamp 8. The
            // trailing Feld comments count the columns in the order they are added, so inserting a
            // column in the middle shifts every Feld number after it.
            dsTable.Properties.Add(new RecordProperty("NUMMER", "varchar", 10, "W$OBJNR", false, false, false)); // Feld 1
            // NUMMER, OBJEKT and KUNDE share the same varchar(10) W$OBJNR layout and the same
            // flags, so a change to that type name or length has to be made on all three lines.
            dsTable.Properties.Add(new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false)); // Feld 2
            dsTable.Properties.Add(new RecordProperty("KUNDE", "varchar", 10, "W$OBJNR", false, false, false)); // Feld 3
            // ID, OJ_ID, AID and BEWOHNER are all 4-byte integers typed W$ID. Like every column
            // before KEHRBUCH, they pass false as the second flag.
            dsTable.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", false, false, false)); // Feld 4
            dsTable.Properties.Add(new RecordProperty("OJ_ID", "integer", 4, "W$ID", false, false, false)); // Feld 5
            dsTable.Properties.Add(new RecordProperty("AID", "integer", 4, "W$ID", false, false, false)); // Feld 6
            dsTable.Properties.Add(new RecordProperty("BEWOHNER", "integer", 4, "W$ID", false, false, false)); // Feld 7
            dsTable.Properties.Add(new RecordProperty("PREISKLASSE", "smallint", 2, "W$SHORTID", false, false, false)); // Feld 8
            // BEARBEITUNG is the only timestamp typed W$DATUM_NOW; every other timestamp in both
            // tables uses W$DATUM.
            dsTable.Properties.Add(new RecordProperty("BEARBEITUNG", "timestamp", 8, "W$DATUM_NOW", false, false, false)); // Feld 9
            // Every char(1) column typed W$BOOL_F or W$BOOL_T in this file, like ALIQUOT here,
            // passes false as the second flag. A new column of that kind should follow the same
            // pattern.
            dsTable.Properties.Add(new RecordProperty("ALIQUOT", "char", 1, "W$BOOL_F", false, false, false)); // Feld 10
            dsTable.Properties.Add(new RecordProperty("FIRMA", "smallint", 2, "W$SHORTNUM", false, false, false)); // Feld 11
            dsTable.Properties.Add(new RecordProperty("MODUS", "smallint", 2, "W$MODUS", false, false, false)); // Feld 12
            // KEHRBUCH is the first column whose second flag is true; from here on the flag varies
            // from column to column. TOURFOLGE further down reuses this varchar(10) W$KEHRBUCH
            // layout.
            dsTable.Properties.Add(new RecordProperty("KEHRBUCH", "varchar", 10, "W$KEHRBUCH", false, true, false)); // Feld 13
            // MITARBEITER, MITARBEITER2 and MITARBEITER3 share char(1) W$GESELLE_N, the same
            // layout as the GESELLE column of KALENDER. Every column in this file whose W$ type
            // name ends in _N passes true as the second flag, as these three do.
            dsTable.Properties.Add(new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false)); // Feld 14
            dsTable.Properties.Add(new RecordProperty("MITARBEITER2", "char", 1, "W$GESELLE_N", false, true, false)); // Feld 15
            dsTable.Properties.Add(new RecordProperty("MITARBEITER3", "char", 1, "W$GESELLE_N", false, true, false)); // Feld 16
            // WEGZEIT is numeric with size 4 and W$KOMMA, the same layout used by the fifteen
            // columns Z01 to Z15 further down.
            dsTable.Properties.Add(new RecordProperty("WEGZEIT", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 17
            // PAUSCHALBETRAG uses decimal with size 8 and W$CURRENCY_N, the layout shared by
            // BETRAG0 to BETRAG5.
            dsTable.Properties.Add(new RecordProperty("PAUSCHALBETRAG", "decimal", 8, "W$CURRENCY_N", false, true, false)); // Feld 18
            dsTable.Properties.Add(new RecordProperty("ABRECHNEN", "char", 1, "W$BOOL_T", false, false, false)); // Feld 19
            dsTable.Properties.Add(new RecordProperty("SUCHCODE", "varchar", 40, "W$TEXT40", false, true, false)); // Feld 20
            // Text columns use the Firebird type "blob sub_type 1" with int.MaxValue as the size,
            // because a blob has no declared length, and they have no W$ type name. The same
            // pattern repeats for JAHRESTEXT, TEXT, VEREINBARUNG, STRINGFELD, KEHRBUCHTEXT,
            // KEHRPLANTEXT and MITARBEITERNOTIZ.
            dsTable.Properties.Add(new RecordProperty("FREITEXT", "blob sub_type 1", int.MaxValue, "", false, true, false)); // Feld 21        
            dsTable.Properties.Add(new RecordProperty("JAHRESTEXT", "blob sub_type 1", int.MaxValue, "", false, true, false)); // Feld 22        
            // BAUJAHR is a 4-byte integer with no W$ type name. JAHR and FBJAHR, by contrast, are
            // smallint columns typed W$JAHR and W$JAHR_N.
            dsTable.Properties.Add(new RecordProperty("BAUJAHR", "integer", 4, "", false, true, false)); // Feld 23
            dsTable.Properties.Add(new RecordProperty("GEOHOEHE", "smallint", 2, "W$SHORTNUM_N", false, true, false)); // Feld 24
            dsTable.Properties.Add(new RecordProperty("OBJEKTTYP", "varchar", 255, "W$TEXTLARGE", false, true, false)); // Feld 25
            // BESITZER is one of the integer W$REFID columns, together with ROUTE, ROUTE2, ROUTE3
            // and STATUSID.
            dsTable.Properties.Add(new RecordProperty("BESITZER", "integer", 4, "W$REFID", false, true, false)); // Feld 26
            dsTable.Properties.Add(new RecordProperty("OBJGEB", "numeric", 4, "W$PROZENT_N", false, true, false)); // Feld 27
            dsTable.Properties.Add(new RecordProperty("KEHRKARTE", "char", 1, "W$BOOL_T", false, false, false)); // Feld 28
            dsTable.Properties.Add(new RecordProperty("TEXT", "blob sub_type 1", int.MaxValue, "", false, true, false)); // Feld 29        
            dsTable.Properties.Add(new RecordProperty("AUFNAHME", "timestamp", 8, "W$DATUM", false, true, false)); // Feld 30
            dsTable.Properties.Add(new RecordProperty("JAHRESABSCHLUSS", "char", 1, "W$BOOL_F", false, false, false)); // Feld 31
            // ROUTE, ROUTE2 and ROUTE3 have identical layouts; only their names differ.
            dsTable.Properties.Add(new RecordProperty("ROUTE", "integer", 4, "W$REFID", false, true, false)); // Feld 32
            dsTable.Properties.Add(new RecordProperty("ROUTE2", "integer", 4, "W$REFID", false, true, false)); // Feld 33
            dsTable.Properties.Add(new RecordProperty("ROUTE3", "integer", 4, "W$REFID", false, true, false)); // Feld 34
            dsTable.Properties.Add(new RecordProperty("QUITTIERUNG", "char", 1, "W$BOOL_F", false, false, false)); // Feld 35
            dsTable.Properties.Add(new RecordProperty("GEMEINDENR", "integer", 4, "W$GEMEINDE", false, true, false)); // Feld 36
            dsTable.Properties.Add(new RecordProperty("DRUCKTERMINE", "char", 1, "W$BOOL_F", false, false, false)); // Feld 37
            dsTable.Properties.Add(new RecordProperty("FEUERBESCHAU", "timestamp", 8, "W$DATUM", false, true, false)); // Feld 38
            dsTable.Properties.Add(new RecordProperty("MESSUNG", "timestamp", 8, "W$DATUM", false, true, false)); // Feld 39
            dsTable.Properties.Add(new RecordProperty("VEREINBARUNG", "blob sub_type 1", int.MaxValue, "", false, true, false)); // Feld 40        
            dsTable.Properties.Add(new RecordProperty("DRUCKKEHRTERMINE", "char", 1, "W$BOOL_F", false, false, false)); // Feld 41
            dsTable.Properties.Add(new RecordProperty("KTMAIL", "char", 1, "W$BOOL_F", false, false, false)); // Feld 42
            dsTable.Properties.Add(new RecordProperty("HK", "smallint", 2, "W$SHORTNUM_N", false, true, false)); // Feld 43
            dsTable.Properties.Add(new RecordProperty("AKTIVIERT", "char", 1, "W$BOOL_T", false, false, false)); // Feld 44
            // JAHR uses smallint and W$JAHR with the second flag false, while FBJAHR uses W$JAHR_N
            // with the flag true, matching the _N rule noted above.
            dsTable.Properties.Add(new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false)); // Feld 45
            dsTable.Properties.Add(new RecordProperty("SAMMELNR", "varchar", 10, "W$SAMMELNR", false, false, false)); // Feld 46
            dsTable.Properties.Add(new RecordProperty("OBJEKTART", "varchar", 40, "W$TEXT40", false, true, false)); // Feld 47
            dsTable.Properties.Add(new RecordProperty("INTERNEBEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false)); // Feld 48
            dsTable.Properties.Add(new RecordProperty("PERADRESSE", "char", 1, "W$BOOL_F", false, false, false)); // Feld 49
            dsTable.Properties.Add(new RecordProperty("KEHRKUNDE", "char", 1, "W$BOOL_T", false, false, false)); // Feld 50
            dsTable.Properties.Add(new RecordProperty("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false)); // Feld 51
            dsTable.Properties.Add(new RecordProperty("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false)); // Feld 52
            dsTable.Properties.Add(new RecordProperty("GWZ1", "integer", 4, "W$GWZ1", false, true, false)); // Feld 53
            dsTable.Properties.Add(new RecordProperty("GWZ2", "integer", 4, "W$GWZ2", false, true, false)); // Feld 54
            dsTable.Properties.Add(new RecordProperty("GWZ3", "integer", 4, "W$GWZ3", false, true, false)); // Feld 55
            dsTable.Properties.Add(new RecordProperty("STRINGFELD", "blob sub_type 1", int.MaxValue, "", false, true, false)); // Feld 56        
            dsTable.Properties.Add(new RecordProperty("KEHRBUCHTEXT", "blob sub_type 1", int.MaxValue, "", false, true, false)); // Feld 57        
            // VONMONAT, ABRMONAT, ABRMONATMAX and OBJGEBMONAT are smallint columns typed W$MONAT,
            // all with the second flag false.
            dsTable.Properties.Add(new RecordProperty("VONMONAT", "smallint", 2, "W$MONAT", false, false, false)); // Feld 58
            dsTable.Properties.Add(new RecordProperty("ABRMONAT", "smallint", 2, "W$MONAT", false, false, false)); // Feld 59
            dsTable.Properties.Add(new RecordProperty("ABRMONATMAX", "smallint", 2, "W$MONAT", false, false, false)); // Feld 60
            dsTable.Properties.Add(new RecordProperty("OBJGEBMONAT", "smallint", 2, "W$MONAT", false, false, false)); // Feld 61
            dsTable.Properties.Add(new RecordProperty("TITELNAME", "varchar", 254, "", false, true, false)); // Feld 62
            // From NAME1 to BEZIRK, only NAME1, ADRESSEID, STRASSE, ORTID, PLZ, ORT and STAAT pass
            // false as the second flag; every other column in this block passes true.
            dsTable.Properties.Add(new RecordProperty("NAME1", "varchar", 40, "W$NAME", false, false, false)); // Feld 63
            dsTable.Properties.Add(new RecordProperty("NAME2", "varchar", 80, "W$TEXT80", false, true, false)); // Feld 64
            dsTable.Properties.Add(new RecordProperty("NAME3", "varchar", 255, "W$TEXTLARGE", false, true, false)); // Feld 65
            dsTable.Properties.Add(new RecordProperty("VORNAME", "varchar", 40, "W$TEXT40", false, true, false)); // Feld 66
            dsTable.Properties.Add(new RecordProperty("TITEL", "varchar", 40, "W$TEXT40", false, true, false)); // Feld 67
            dsTable.Properties.Add(new RecordProperty("ANREDE", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 68
            dsTable.Properties.Add(new RecordProperty("ADRESSEID", "integer", 4, "W$ID", false, false, false)); // Feld 69
            dsTable.Properties.Add(new RecordProperty("VORWAHL", "varchar", 20, "W$TEXT20", false, true, false)); // Feld 70
            dsTable.Properties.Add(new RecordProperty("TEL1", "varchar", 80, "W$TELNR", false, true, false)); // Feld 71
            dsTable.Properties.Add(new RecordProperty("TEL2", "varchar", 80, "W$TELNR", false, true, false)); // Feld 72
            dsTable.Properties.Add(new RecordProperty("TEL3", "varchar", 80, "W$TELNR", false, true, false)); // Feld 73
            dsTable.Properties.Add(new RecordProperty("WWW", "varchar", 255, "W$TEXTLARGE", false, true, false)); // Feld 74
            dsTable.Properties.Add(new RecordProperty("SMSINDEX", "smallint", 2, "W$SHORTNUM_N", false, true, false)); // Feld 75
            dsTable.Properties.Add(new RecordProperty("EMAIL", "varchar", 80, "W$TEXT80", false, true, false)); // Feld 76
            dsTable.Properties.Add(new RecordProperty("EMAIL2", "varchar", 80, "W$TEXT80", false, true, false)); // Feld 77
            dsTable.Properties.Add(new RecordProperty("EMAILPERMISSION", "smallint", 2, "W$EMAILPERMISSION", false, true, false)); // Feld 78
            dsTable.Properties.Add(new RecordProperty("BLZ", "integer", 4, "W$BLZ_N", false, true, false)); // Feld 79
            dsTable.Properties.Add(new RecordProperty("KTONR", "varchar", 15, "W$KTONR", false, true, false)); // Feld 80
            // IBAN is varchar(34), the maximum length of an IBAN under ISO 13616.
            dsTable.Properties.Add(new RecordProperty("IBAN", "varchar", 34, "W$IBAN", false, true, false)); // Feld 81
            dsTable.Properties.Add(new RecordProperty("FAX", "varchar", 80, "W$TELNR", false, true, false)); // Feld 82
            dsTable.Properties.Add(new RecordProperty("STRASSE", "varchar", 40, "W$NAME", false, false, false)); // Feld 83
            dsTable.Properties.Add(new RecordProperty("HNR", "smallint", 2, "W$SHORTNUM_N", false, true, false)); // Feld 84
            dsTable.Properties.Add(new RecordProperty("HNRTXT", "varchar", 40, "W$TEXT40", false, true, false)); // Feld 85
            dsTable.Properties.Add(new RecordProperty("ADRESSE", "varchar", 255, "", false, true, false)); // Feld 86
            dsTable.Properties.Add(new RecordProperty("GEBIET", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 87
            dsTable.Properties.Add(new RecordProperty("ORTID", "integer", 4, "W$ID", false, false, false)); // Feld 88
            // PLZ is limited to 6 characters and STAAT to 3, which are the narrowest varchar
            // columns apart from FBART.
            dsTable.Properties.Add(new RecordProperty("PLZ", "varchar", 6, "W$PLZ", false, false, false)); // Feld 89
            dsTable.Properties.Add(new RecordProperty("ORT", "varchar", 40, "W$NAME", false, false, false)); // Feld 90
            dsTable.Properties.Add(new RecordProperty("STAAT", "varchar", 3, "W$STAAT", false, false, false)); // Feld 91
            dsTable.Properties.Add(new RecordProperty("ORTGEMEINDENR", "integer", 4, "W$GEMEINDE", false, true, false)); // Feld 92
            dsTable.Properties.Add(new RecordProperty("BEZIRK", "varchar", 40, "W$TEXT40", false, true, false)); // Feld 93
            dsTable.Properties.Add(new RecordProperty("FBJAHR", "smallint", 2, "W$JAHR_N", false, true, false)); // Feld 94
            dsTable.Properties.Add(new RecordProperty("FBART", "varchar", 1, "", false, true, false)); // Feld 95
            // FBINTERVALL has the second flag false, unlike its neighbours FBJAHR, FBART and
            // KENNFARBE.
            dsTable.Properties.Add(new RecordProperty("FBINTERVALL", "smallint", 2, "W$FBINTERVALL", false, false, false)); // Feld 96
            dsTable.Properties.Add(new RecordProperty("KENNFARBE", "integer", 4, "W$FARBE_N", false, true, false)); // Feld 97
            dsTable.Properties.Add(new RecordProperty("LETZTEKEHRUNG", "timestamp", 8, "W$DATUM", false, true, false)); // Feld 98
            dsTable.Properties.Add(new RecordProperty("ARBEITSSTATUS", "varchar", 12, "", false, true, false)); // Feld 99
            dsTable.Properties.Add(new RecordProperty("TERMINSTATUS", "varchar", 7, "", false, true, false)); // Feld 100
            dsTable.Properties.Add(new RecordProperty("TERMINFIXIERUNG", "smallint", 2, "W$SHORTNUM_N", false, true, false)); // Feld 101
            dsTable.Properties.Add(new RecordProperty("KONTROLLEKEHRUNG", "smallint", 2, "W$SHORTNUM_N", false, true, false)); // Feld 102
            // SELEKTION is varchar(1024), the widest varchar column in the table, and has no W$
            // type name.
            dsTable.Properties.Add(new RecordProperty("SELEKTION", "varchar", 1024, "", false, true, false)); // Feld 103
            // LETZTERTERMIN1 to LETZTERTERMIN7 are seven timestamps with an identical layout,
            // numbered from 1.
            dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN1", "timestamp", 8, "W$DATUM", false, true, false)); // Feld 104
            dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN2", "timestamp", 8, "W$DATUM", false, true, false)); // Feld 105
            dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN3", "timestamp", 8, "W$DATUM", false, true, false)); // Feld 106
            dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN4", "timestamp", 8, "W$DATUM", false, true, false)); // Feld 107
            dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN5", "timestamp", 8, "W$DATUM", false, true, false)); // Feld 108
            dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN6", "timestamp", 8, "W$DATUM", false, true, false)); // Feld 109
            dsTable.Properties.Add(new RecordProperty("LETZTERTERMIN7", "timestamp", 8, "W$DATUM", false, true, false)); // Feld 110
            dsTable.Properties.Add(new RecordProperty("LASTCHANGED", "timestamp", 8, "W$DATUM", false, true, false)); // Feld 111
            dsTable.Properties.Add(new RecordProperty("STATUSID", "integer", 4, "W$REFID", false, true, false)); // Feld 112
            // FREI1 to FREI15 are fifteen varchar(255) columns typed W$EINGABE, all with the
            // second flag true.
            dsTable.Properties.Add(new RecordProperty("FREI1", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 113
            dsTable.Properties.Add(new RecordProperty("FREI2", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 114
            dsTable.Properties.Add(new RecordProperty("FREI3", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 115
            dsTable.Properties.Add(new RecordProperty("FREI4", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 116
            dsTable.Properties.Add(new RecordProperty("FREI5", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 117
            dsTable.Properties.Add(new RecordProperty("FREI6", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 118
            dsTable.Properties.Add(new RecordProperty("FREI7", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 119
            dsTable.Properties.Add(new RecordProperty("FREI8", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 120
            dsTable.Properties.Add(new RecordProperty("FREI9", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 121
            dsTable.Properties.Add(new RecordProperty("FREI10", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 122
            dsTable.Properties.Add(new RecordProperty("FREI11", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 123
            dsTable.Properties.Add(new RecordProperty("FREI12", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 124
            dsTable.Properties.Add(new RecordProperty("FREI13", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 125
            dsTable.Properties.Add(new RecordProperty("FREI14", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 126
            dsTable.Properties.Add(new RecordProperty("FREI15", "varchar", 255, "W$EINGABE", false, true, false)); // Feld 127
            // Z01 to Z15 are fifteen numeric W$KOMMA columns with two-digit suffixes, matching the
            // count of FREI and B columns.
            dsTable.Properties.Add(new RecordProperty("Z01", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 128
            dsTable.Properties.Add(new RecordProperty("Z02", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 129
            dsTable.Properties.Add(new RecordProperty("Z03", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 130
            dsTable.Properties.Add(new RecordProperty("Z04", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 131
            dsTable.Properties.Add(new RecordProperty("Z05", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 132
            dsTable.Properties.Add(new RecordProperty("Z06", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 133
            dsTable.Properties.Add(new RecordProperty("Z07", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 134
            dsTable.Properties.Add(new RecordProperty("Z08", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 135
            dsTable.Properties.Add(new RecordProperty("Z09", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 136
            dsTable.Properties.Add(new RecordProperty("Z10", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 137
            dsTable.Properties.Add(new RecordProperty("Z11", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 138
            dsTable.Properties.Add(new RecordProperty("Z12", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 139
            dsTable.Properties.Add(new RecordProperty("Z13", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 140
            dsTable.Properties.Add(new RecordProperty("Z14", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 141
            dsTable.Properties.Add(new RecordProperty("Z15", "numeric", 4, "W$KOMMA", false, true, false)); // Feld 142
            // B01 to B15 are char(1) columns typed W$CHAR, not W$BOOL_*, and unlike the boolean
            // columns they pass true as the second flag.
            dsTable.Properties.Add(new RecordProperty("B01", "char", 1, "W$CHAR", false, true, false)); // Feld 143
            dsTable.Properties.Add(new RecordProperty("B02", "char", 1, "W$CHAR", false, true, false)); // Feld 144
            dsTable.Properties.Add(new RecordProperty("B03", "char", 1, "W$CHAR", false, true, false)); // Feld 145
            dsTable.Properties.Add(new RecordProperty("B04", "char", 1, "W$CHAR", false, true, false)); // Feld 146
            dsTable.Properties.Add(new RecordProperty("B05", "char", 1, "W$CHAR", false, true, false)); // Feld 147
            dsTable.Properties.Add(new RecordProperty("B06", "char", 1, "W$CHAR", false, true, false)); // Feld 148
            dsTable.Properties.Add(new RecordProperty("B07", "char", 1, "W$CHAR", false, true, false)); // Feld 149
            dsTable.Properties.Add(new RecordProperty("B08", "char", 1, "W$CHAR", false, true, false)); // Feld 150
            dsTable.Properties.Add(new RecordProperty("B09", "char", 1, "W$CHAR", false, true, false)); // Feld 151
            dsTable.Properties.Add(new RecordProperty("B10", "char", 1, "W$CHAR", false, true, false)); // Feld 152
            dsTable.Properties.Add(new RecordProperty("B11", "char", 1, "W$CHAR", false, true, false)); // Feld 153
            dsTable.Properties.Add(new RecordProperty("B12", "char", 1, "W$CHAR", false, true, false)); // Feld 154
            dsTable.Properties.Add(new RecordProperty("B13", "char", 1, "W$CHAR", false, true, false)); // Feld 155
            dsTable.Properties.Add(new RecordProperty("B14", "char", 1, "W$CHAR", false, true, false)); // Feld 156
            dsTable.Properties.Add(new RecordProperty("B15", "char", 1, "W$CHAR", false, true, false)); // Feld 157
            // BESTELLDATUM is followed by four varchar(255) BESTELLUNG columns numbered 1 to 4.
            dsTable.Properties.Add(new RecordProperty("BESTELLDATUM", "timestamp", 8, "W$DATUM", false, true, false)); // Feld 158
            dsTable.Properties.Add(new RecordProperty("BESTELLUNG1", "varchar", 255, "W$TEXTLARGE", false, true, false)); // Feld 159
            dsTable.Properties.Add(new RecordProperty("BESTELLUNG2", "varchar", 255, "W$TEXTLARGE", false, true, false)); // Feld 160
            dsTable.Properties.Add(new RecordProperty("BESTELLUNG3", "varchar", 255, "W$TEXTLARGE", false, true, false)); // Feld 161
            dsTable.Properties.Add(new RecordProperty("BESTELLUNG4", "varchar", 255, "W$TEXTLARGE", false, true, false)); // Feld 162
            // BETRAG0 to BETRAG5 and ANZ0 to ANZ5 form two groups of six columns numbered from 0,
            // not from 1 like the other groups. The ANZ columns are numeric with size 4 and no W$
            // type name.
            dsTable.Properties.Add(new RecordProperty("BETRAG0", "decimal", 8, "W$CURRENCY_N", false, true, false)); // Feld 163
            dsTable.Properties.Add(new RecordProperty("BETRAG1", "decimal", 8, "W$CURRENCY_N", false, true, false)); // Feld 164
            dsTable.Properties.Add(new RecordProperty("BETRAG2", "decimal", 8, "W$CURRENCY_N", false, true, false)); // Feld 165
            dsTable.Properties.Add(new RecordProperty("BETRAG3", "decimal", 8, "W$CURRENCY_N", false, true, false)); // Feld 166
            dsTable.Properties.Add(new RecordProperty("BETRAG4", "decimal", 8, "W$CURRENCY_N", false, true, false)); // Feld 167
            dsTable.Properties.Add(new RecordProperty("BETRAG5", "decimal", 8, "W$CURRENCY_N", false, true, false)); // Feld 168
            dsTable.Properties.Add(new RecordProperty("ANZ0", "numeric", 4, "", false, true, false)); // Feld 169
            dsTable.Properties.Add(new RecordProperty("ANZ1", "numeric", 4, "", false, true, false)); // Feld 170
            dsTable.Properties.Add(new RecordProperty("ANZ2", "numeric", 4, "", false, true, false)); // Feld 171
            dsTable.Properties.Add(new RecordProperty("ANZ3", "numeric", 4, "", false, true, false)); // Feld 172
            dsTable.Properties.Add(new RecordProperty("ANZ4", "numeric", 4, "", false, true, false)); // Feld 173
            dsTable.Properties.Add(new RecordProperty("ANZ5", "numeric", 4, "", false, true, false)); // Feld 174
            // SUBDIRCREATED reuses the char(1) W$CHAR layout of the B columns rather than a
            // W$BOOL_* type.
            dsTable.Properties.Add(new RecordProperty("SUBDIR", "varchar", 20, "W$SUBDIR", false, true, false)); // Feld 175
            dsTable.Properties.Add(new RecordProperty("SUBDIRCREATED", "char", 1, "W$CHAR", false, true, false)); // Feld 176
            dsTable.Properties.Add(new RecordProperty("KEHRPLANANKUNDE", "char", 1, "W$BOOL_F", false, false, false)); // Feld 177
            dsTable.Properties.Add(new RecordProperty("TERMINANMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true, false)); // Feld 178
            dsTable.Properties.Add(new RecordProperty("KEHRPLANTEXT", "blob sub_type 1", int.MaxValue, "", false, true, false)); // Feld 179        
            dsTable.Properties.Add(new RecordProperty("WUNSCHTAG", "smallint", 2, "W$SHORTNUM_N", false, true, false)); // Feld 180
            dsTable.Properties.Add(new RecordProperty("MITARBEITERNOTIZ", "blob sub_type 1", int.MaxValue, "", false, true, false)); // Feld 181        
            // TOUR1 to TOUR6 are smallint W$SHORTID_REF columns, and SORT1 to SORT6 further down
            // are decimal size-4 W$SORT columns; each group has six members.
            dsTable.Properties.Add(new RecordProperty("TOUR1", "smallint", 2, "W$SHORTID_REF", false, true, false)); // Feld 182
            dsTable.Properties.Add(new RecordProperty("TOUR2", "smallint", 2, "W$SHORTID_REF", false, true, false)); // Feld 183
            dsTable.Properties.Add(new RecordProperty("TOUR3", "smallint", 2, "W$SHORTID_REF", false, true, false)); // Feld 184
            dsTable.Properties.Add(new RecordProperty("TOUR4", "smallint", 2, "W$SHORTID_REF", false, true, false)); // Feld 185
            dsTable.Properties.Add(new RecordProperty("TOUR5", "smallint", 2, "W$SHORTID_REF", false, true, false)); // Feld 186
            dsTable.Properties.Add(new RecordProperty("TOUR6", "smallint", 2, "W$SHORTID_REF", false, true, false)); // Feld 187
            // KEHRGANG is varchar(12) with no W$ type name, the same length as ARBEITSSTATUS.
            dsTable.Properties.Add(new RecordProperty("KEHRGANG", "varchar", 12, "", false, true, false)); // Feld 188
            dsTable.Properties.Add(new RecordProperty("TOURFOLGE", "varchar", 10, "W$KEHRBUCH", false, true, false)); // Feld 189
            dsTable.Properties.Add(new RecordProperty("SORT1", "decimal", 4, "W$SORT", false, true, false)); // Feld 190
            dsTable.Properties.Add(new RecordProperty("SORT2", "decimal", 4, "W$SORT", false, true, false)); // Feld 191
            dsTable.Properties.Add(new RecordProperty("SORT3", "decimal", 4, "W$SORT", false, true, false)); // Feld 192
            dsTable.Properties.Add(new RecordProperty("SORT4", "decimal", 4, "W$SORT", false, true, false)); // Feld 193
            dsTable.Properties.Add(new RecordProperty("SORT5", "decimal", 4, "W$SORT", false, true, false)); // Feld 194
            dsTable.Properties.Add(new RecordProperty("SORT6", "decimal", 4, "W$SORT", false, true, false)); // Feld 195
            // INSKETCHCHIM is the last column, Feld 196, so a column appended here becomes Feld
            // 197.
            dsTable.Properties.Add(new RecordProperty("INSKETCHCHIM", "char", 1, "W$BOOL_F", false, false, false)); // Feld 196

            return dsTable;
        }
        #endregion

        #region Kalender

        /// <summary>
        /// Builds the Kalender description for the given DbInfo. The column list from
        /// GetDsTableKalender is passed through TableFactoryLegacy.ConvertTable together with
        /// dbVersion, and the result becomes the SqlGenerator. No SqlSelect or other statement text
        /// is set here.
        /// </summary>
        public static TableDescription GetTableKalender(DbInfo dbVersion)
        {
            return new TableDescription("Kalender")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKalender()),
                AutoGenerateChangeSql = true,
            };
        }

        /// <summary>
        /// Works like the overload above but takes no DbInfo, so the unconverted DsTable itself is
        /// the SqlGenerator. GetTableKalenderFix(DbInfo) builds on this method.
        /// </summary>
        public static TableDescription GetTableKalender()
        {
            return new TableDescription("Kalender")
            {
                SqlGenerator = GetDsTableKalender(),
                AutoGenerateChangeSql = true,
            };
        }

        /// <summary>
        /// Converts the whole TableDescription from GetTableKalender() rather than only its
        /// DsTable. This relies on the ConvertTable overload that takes and returns a
        /// TableDescription, unlike GetTableKalender(dbVersion), which converts the DsTable before
        /// wrapping it.
        /// </summary>
        public static TableDescription GetTableKalenderFix(DbInfo dbVersion)
        {
            return TableFactoryLegacy.ConvertTable(dbVersion, GetTableKalender());
        }

        /// <summary>
        /// Builds the Kalender description from hand-written SQL instead of a generator. The six
        /// columns in SELECT and INSERT, the six parameters and the six Add calls in
        /// GetDsTableKalender all appear in the same order, and adding or renaming a column means
        /// editing all of them.
        /// </summary>
        public static TableDescription GetTableKalenderFix()
        {
            // UPDATE sets every column, including ID, and finds the row by the same @Id, so ID
            // keeps its value; DELETE needs only @Id. The parameter types follow the column types
            // of GetDsTableKalender: integer maps to Int32, smallint to Int16, blob to Binary, and
            // char(1) to String with size 1.
            return new TableDescription("Kalender")
            {
                SqlSelect = @"SELECT ID, JAHR, DATEN, GESELLE, VERERBT, LASTCHANGEID
							FROM KALENDER",
                SqlInsert = @"INSERT INTO KALENDER (
							ID, JAHR, DATEN, GESELLE, VERERBT, LASTCHANGEID)
							VALUES (
							@Id, @Jahr, @Daten, @Geselle, @Vererbt, @Lastchangeid)",
                SqlUpdate = @"UPDATE KALENDER SET
							ID=@Id, JAHR=@Jahr, DATEN=@Daten, GESELLE=@Geselle, VERERBT=@Vererbt, LASTCHANGEID=@Lastchangeid
							WHERE ID=@Id",
                SqlDelete = "DELETE FROM KALENDER WHERE ID=@Id",
                AutoGenerateChangeSql = true,
                Parameters = {
					new SqlParameterData("@Id", DbType.Int32),
					new SqlParameterData("@Jahr", DbType.Int16),
					new SqlParameterData("@Daten", DbType.Binary),
					new SqlParameterData("@Geselle", DbType.String, 1),
					new SqlParameterData("@Vererbt", DbType.String, 1),
					new SqlParameterData("@Lastchangeid", DbType.Int32)},
                ParameterCreated = true,
            };
        }

        /// <summary>
        /// Builds the six KALENDER columns and returns them as a new DsTable. ID is the only column
        /// in this file whose first flag is true, and the third flag is false for every column in
        /// both tables.
        /// </summary>
        public static DsTable GetDsTableKalender()
        {
            DsTable dsTable = new DsTable("KALENDER");

            // ID is the column that the UPDATE and DELETE statements in GetTableKalenderFix() use
            // to find a row.
            dsTable.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", true, false, false)); // Feld 1
            dsTable.Properties.Add(new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false)); // Feld 2
            // DATEN is a plain blob, not "blob sub_type 1" like the text columns of JAHRESOBJEKTE,
            // which is why its parameter in GetTableKalenderFix() is DbType.Binary.
            dsTable.Properties.Add(new RecordProperty("DATEN", "blob", int.MaxValue, "", false, true, false)); // Feld 3        
            // GESELLE has the same char(1) W$GESELLE_N layout as the MITARBEITER columns, and like
            // them it passes true as the second flag.
            dsTable.Properties.Add(new RecordProperty("GESELLE", "char", 1, "W$GESELLE_N", false, true, false)); // Feld 4
            // VERERBT is typed W$BOOL_T with the second flag false, following the same rule as the
            // boolean columns of JAHRESOBJEKTE.
            dsTable.Properties.Add(new RecordProperty("VERERBT", "char", 1, "W$BOOL_T", false, false, false)); // Feld 5
            // LASTCHANGEID is an integer W$REFID column and matches the Int32 @Lastchangeid
            // parameter.
            dsTable.Properties.Add(new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false)); // Feld 6
            return dsTable;
        }
        #endregion

        #region Kehrbuch
        /// <summary>
        /// Follows the same pattern as GetTableKalender(dbVersion): the DsTable from
        /// GetDsTableKehrbuch is converted for dbVersion by TableFactoryLegacy.ConvertTable and
        /// used as the SqlGenerator, with AutoGenerateChangeSql on.
        /// </summary>
        public static TableDescription GetTableKehrbuch(DbInfo dbVersion)
        {
            return new TableDescription("Kehrbuch")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableKehrbuch()),
                AutoGenerateChangeSql = true,
            };
        }

        /// <summary>
        /// Works like the overload above without a DbInfo: the unconverted DsTable from
        /// GetDsTableKehrbuch becomes the SqlGenerator.
        /// </summary>
        public static TableDescription GetTableKehrbuch()
        {
            return new TableDescription("Kehrbuch")
            {
                SqlGenerator = GetDsTableKehrbuch(),
                AutoGenerateChangeSql = true,
            };
        }

        /// <summary>
        /// Converts the TableDescription from GetTableKehrbuch() as a whole, in the same way as
        /// GetTableKalenderFix(DbInfo). No hand-written Kehrbuch variant without a DbInfo is
        /// defined here.
        /// </summary>
        public static TableDescription GetTableKehrbuchFix(DbInfo dbVersion)
        {
            return TableFactoryLegacy.ConvertTable(dbVersion, GetTableKehrbuch());
            
        }
        #endregion
    }
}
