/*
 * Declares the column layouts of the OBJEKT and OBJEKTABRECHNUNG tables as DsTable objects, and
 * wraps these and the Objekt_jahr layout in TableDescription objects that carry the SQL for those
 * tables. Each layout is a DsTable whose Properties hold one RecordProperty per column: the column
 * name, the SQL type text, a size, a W$ name, three flags and a trailing null. The description
 * factories come in pairs: the DbInfo overload first sends its input through
 * TableFactoryLegacy.ConvertTable, while the parameterless overload attaches the DsTable itself as
 * SqlGenerator. Objektabrechnung also has a description with hand-written SELECT, INSERT, UPDATE
 * and DELETE text and an explicit parameter list, which must be kept in step with its DsTable by
 * hand. Every method builds new objects on each call and shares no state.
 */
using System.Data;
using ValreVio.TablesEnhanced;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public partial class TableFactory
    {
        /// <summary>
        /// Returns a fresh DsTable for OBJEKT, so callers can change it without affecting later
        /// calls. Sizes follow one pattern: integer 4, smallint 2, timestamp, decimal and double
        /// precision 8, numeric 4, char 1. A varchar carries its character length, for example
        /// SUCHCODE 40 and SELEKTION 1024. Text blobs ("blob sub_type 1") carry 2147483647, which
        /// is int.MaxValue, instead of a real length. The fifth argument is true only for NUMMER,
        /// so ID is not flagged here. The seventh argument is false and the eighth null in every
        /// entry in this file.
        /// </summary>
        public static DsTable GetDsTableObjekt()
        {
            // Properties = { ... } is a collection initializer, so each RecordProperty is passed
            // to Add on the collection that the DsTable constructor already created; no new list
            // is assigned. Entries are added in the order written. Numbered groups have fixed
            // counts: B01–B15, Z01–Z15, FREI1–FREI15, LETZTERTERMIN1–7, and ROUTE, MITARBEITER and
            // their 2 and 3 variants. Adding a slot therefore means adding one more line here. In
            // this list every entry whose W$ name ends in _N has the sixth flag true, and every
            // W$BOOL_T or W$BOOL_F entry has it false.
            return new DsTable("OBJEKT")
            {
                Properties =
                {
                    new RecordProperty("NUMMER", "varchar", 10, "W$OBJNR", true, false, false, null),
                    new RecordProperty("ID", "integer", 4, "W$ID", false, false, false, null),
                    new RecordProperty("BEWOHNER", "integer", 4, "W$ID", false, false, false, null),
                    new RecordProperty("KUNDE", "varchar", 10, "W$OBJNR", false, false, false, null),
                    new RecordProperty("PREISKLASSE", "smallint", 2, "W$SHORTID", false, false, false, null),
                    new RecordProperty("BEARBEITUNG", "timestamp", 8, "W$DATUM_NOW", false, false, false, null),
                    new RecordProperty("ALIQUOT", "char", 1, "W$BOOL_F", false, false, false, null),
                    new RecordProperty("FIRMA", "smallint", 2, "W$SHORTNUM", false, false, false, null),
                    new RecordProperty("MODUS", "smallint", 2, "W$MODUS", false, false, false, null),
                    new RecordProperty("KEHRBUCH", "varchar", 10, "W$KEHRBUCH", false, true, false, null),
                    new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE", false, false, false, null),
                    new RecordProperty("WEGZEIT", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("PAUSCHALBETRAG", "decimal", 8, "W$CURRENCY_N", false, true, false, null),
                    new RecordProperty("ABRECHNEN", "char", 1, "W$BOOL_T", false, false, false, null),
                    new RecordProperty("SUCHCODE", "varchar", 40, "W$TEXT40", false, true, false, null),
                    new RecordProperty("FREITEXT", "blob sub_type 1", 2147483647, "", false, true, false, null),
                    new RecordProperty("BAUJAHR", "integer", 4, "", false, true, false, null),
                    new RecordProperty("GEOHOEHE", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
                    new RecordProperty("OBJEKTTYP", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("BESITZER", "integer", 4, "W$REFID", false, true, false, null),
                    new RecordProperty("OBJGEB", "numeric", 4, "W$PROZENT_N", false, true, false, null),
                    new RecordProperty("KEHRKARTE", "char", 1, "W$BOOL_T", false, false, false, null),
                    new RecordProperty("TEXT", "blob sub_type 1", 2147483647, "", false, true, false, null),
                    new RecordProperty("AUFNAHME", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("JAHRESABSCHLUSS", "char", 1, "W$BOOL_T", false, false, false, null),
                    new RecordProperty("ROUTE", "integer", 4, "W$REFID", false, true, false, null),
                    new RecordProperty("QUITTIERUNG", "char", 1, "W$BOOL_F", false, false, false, null),
                    new RecordProperty("GEMEINDENR", "integer", 4, "W$GEMEINDE", false, true, false, null),
                    new RecordProperty("DRUCKTERMINE", "char", 1, "W$BOOL_F", false, false, false, null),
                    new RecordProperty("FEUERBESCHAU", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("MESSUNG", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("VEREINBARUNG", "blob sub_type 1", 2147483647, "", false, true, false, null),
                    new RecordProperty("DRUCKKEHRTERMINE", "char", 1, "W$BOOL_F", false, false, false, null),
                    new RecordProperty("HK", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
                    new RecordProperty("AKTIVIERT", "char", 1, "W$BOOL_T", false, false, false, null),
                    new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false, null),
                    new RecordProperty("SAMMELNR", "varchar", 10, "W$SAMMELNR", false, false, false, null),
                    new RecordProperty("KEHRKUNDE", "char", 1, "W$BOOL_T", false, false, false, null),
                    new RecordProperty("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
                    new RecordProperty("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
                    new RecordProperty("OUTLOOKID", "varchar", 255, "W$OUTLOOKID", false, true, false, null),
                    new RecordProperty("OBJEKTART", "varchar", 40, "W$TEXT40", false, true, false, null),
                    new RecordProperty("PERADRESSE", "char", 1, "W$BOOL_F", false, false, false, null),
                    new RecordProperty("INTERNEBEZEICHNUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("KTMAIL", "char", 1, "W$BOOL_F", false, false, false, null),
                    new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null),
                    new RecordProperty("STRINGFELD", "blob sub_type 1", 2147483647, "", false, true, false, null),
                    new RecordProperty("LETZTEKEHRUNG", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("STATUSID", "integer", 4, "W$REFID", false, true, false, null),
                    new RecordProperty("ROUTE2", "integer", 4, "W$REFID", false, true, false, null),
                    new RecordProperty("ROUTE3", "integer", 4, "W$REFID", false, true, false, null),
                    new RecordProperty("MITARBEITER2", "char", 1, "W$GESELLE_N", false, true, false, null),
                    new RecordProperty("MITARBEITER3", "char", 1, "W$GESELLE_N", false, true, false, null),
                    new RecordProperty("KENNFARBE", "integer", 4, "W$FARBE_N", false, true, false, null),
                    new RecordProperty("FBJAHR", "smallint", 2, "W$JAHR_N", false, true, false, null),
                    new RecordProperty("FBART", "varchar", 1, "", false, true, false, null),
                    new RecordProperty("FBINTERVALL", "smallint", 2, "W$FBINTERVALL", false, false, false, null),
                    new RecordProperty("GWZ1", "integer", 4, "W$GWZ1", false, true, false, null),
                    new RecordProperty("GWZ2", "integer", 4, "W$GWZ2", false, true, false, null),
                    new RecordProperty("GWZ3", "integer", 4, "W$GWZ3", false, true, false, null),
                    new RecordProperty("LETZTERTERMIN1", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("LETZTERTERMIN2", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("LETZTERTERMIN3", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("LETZTERTERMIN4", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("LETZTERTERMIN5", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("LETZTERTERMIN6", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("LETZTERTERMIN7", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("SELEKTION", "varchar", 1024, "", false, true, false, null),
                    new RecordProperty("B01", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B02", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B03", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B04", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B05", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B06", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B07", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B08", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B09", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B10", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B11", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B12", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B13", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B14", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("B15", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("Z01", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z02", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z03", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z04", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z05", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z06", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z07", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z08", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z09", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z10", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z11", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z12", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z13", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z14", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("Z15", "numeric", 4, "W$KOMMA", false, true, false, null),
                    new RecordProperty("FREI1", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI2", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI3", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI4", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI5", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI6", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI7", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI8", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI9", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI10", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI11", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI12", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI13", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI14", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("FREI15", "varchar", 255, "W$EINGABE", false, true, false, null),
                    new RecordProperty("SUBDIR", "varchar", 20, "W$SUBDIR", false, true, false, null),
                    new RecordProperty("SUBDIRCREATED", "char", 1, "W$CHAR", false, true, false, null),
                    new RecordProperty("KEHRPLANANKUNDE", "char", 1, "W$BOOL_F", false, false, false, null),
                    new RecordProperty("TERMINANMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("KEHRPLANTEXT", "blob sub_type 1", 2147483647, "", false, true, false, null),
                    new RecordProperty("WUNSCHTAG", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
                    new RecordProperty("BEZIRKSKENNZIFFER", "integer", 4, "W$GWZ1", false, true, false, null),
                    new RecordProperty("GWRCODE", "varchar", 40, "W$TEXT40", false, true, false, null),
                    new RecordProperty("MITARBEITERNOTIZ", "blob sub_type 1", 2147483647, "", false, true, false, null),
                    new RecordProperty("BESTELLDATUM", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("BESTELLUNG1", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("BESTELLUNG2", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("BESTELLUNG3", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("BESTELLUNG4", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("AGWROBJNR", "varchar", 10, "", false, true, false, null),
                    new RecordProperty("AGWRSUBCODE", "varchar", 4, "", false, true, false, null),
                    new RecordProperty("INSKETCHCHIM", "char", 1, "W$BOOL_F", false, false, false, null),
                    new RecordProperty("LATITUDE", "double precision", 8, "", false, true, false, null),
                    new RecordProperty("LONGITUDE", "double precision", 8, "", false, true, false, null),
                }
            };
        }

        /// <summary>
        /// Builds the Objektabrechnung description for a given database. The OBJEKTABRECHNUNG
        /// layout is passed with dbVersion to TableFactoryLegacy.ConvertTable, and the result
        /// becomes SqlGenerator. Because ConvertTable is also called with a TableDescription
        /// further down, it accepts both a DsTable and a TableDescription as its second argument.
        /// </summary>
        public static TableDescription GetTableObjektabrechnung(DbInfo dbVersion)
        {
            // The description is named "Objektabrechnung" in mixed case, while the DsTable and the
            // SQL use OBJEKTABRECHNUNG. All three Objektabrechnung descriptions in this file use
            // the same mixed-case name.
            return new TableDescription("Objektabrechnung")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableObjektabrechnung()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Same as the DbInfo overload, except that no conversion happens. The DsTable from
        /// GetDsTableObjektabrechnung is assigned to SqlGenerator as it is. SqlGenerator therefore
        /// accepts both a DsTable and whatever ConvertTable returns for a DsTable.
        /// </summary>
        public static TableDescription GetTableObjektabrechnung()
        {
            // AutoGenerateChangeSql is set to true here, as it is on every TableDescription built
            // in this file, including the one that supplies its own SQL text.
            return new TableDescription("Objektabrechnung")
            {
                SqlGenerator = GetDsTableObjektabrechnung(),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Despite the shared name, this overload does not use the hand-written SQL of the
        /// parameterless Fix method. It passes the DsTable-backed description from
        /// GetTableObjektabrechnung() to ConvertTable and returns what ConvertTable produces. The
        /// two Fix overloads therefore yield differently built descriptions.
        /// </summary>
        public static TableDescription GetTableObjektabrechnungFix(DbInfo dbVersion)
        {
            // The conversion step is the only thing that makes this result differ from
            // GetTableObjektabrechnung(). The description is created fresh on each call before it
            // is handed over.
            return TableFactoryLegacy.ConvertTable(dbVersion, GetTableObjektabrechnung());
        }

        /// <summary>
        /// Builds the Objektabrechnung description from fixed SQL text and a fixed parameter list
        /// instead of a generator. The SELECT, the INSERT column list, the INSERT VALUES list, the
        /// UPDATE SET list and Parameters all name the same 24 columns in the same order as
        /// GetDsTableObjektabrechnung. Renaming, adding or retyping a column means editing all of
        /// these and the DsTable together.
        /// </summary>
        public static TableDescription GetTableObjektabrechnungFix()
        {
            // The UPDATE sets OBJEKT and RECHNUNG from the same @Objekt and @Rechnung parameters
            // that its WHERE clause matches on. An update therefore rewrites those two key columns
            // with the values they already have and cannot move a row to a new key. For example,
            // @Objekt = 'A1' with @Rechnung = 5 touches only row A1/5 and writes A1/5 back. DELETE
            // uses the same two parameters. In Parameters, each varchar becomes DbType.String with
            // the column's length (10, 255, 40, 80, 6, 3). Integer becomes Int32, the smallint HNR
            // becomes Int16, and timestamp becomes DateTime. The decimal columns BETRAG and UST
            // become Double. Int32, Int16, Double and DateTime entries carry no size. The list
            // sets ParameterCreated to true.
            return new TableDescription("Objektabrechnung")
            {
                SqlSelect =
                    @"SELECT OBJEKT, RECHNUNG, BETRAG, UST, ARBEITSGRUPPE, ANREDE, TITEL, VORNAME, NAME1, NAME2, NAME3, STRASSE, HNR, HNRTXT, PLZ, ORT, STAAT, LASTCHANGEID, ID, BESTELLDATUM, BESTELLUNG1, BESTELLUNG2, BESTELLUNG3, BESTELLUNG4
							FROM OBJEKTABRECHNUNG",
                SqlInsert =
                    @"INSERT INTO OBJEKTABRECHNUNG (
							OBJEKT, RECHNUNG, BETRAG, UST, ARBEITSGRUPPE, ANREDE, TITEL, VORNAME, NAME1, NAME2, NAME3, STRASSE, HNR, HNRTXT, PLZ, ORT, STAAT, LASTCHANGEID, ID, BESTELLDATUM, BESTELLUNG1, BESTELLUNG2, BESTELLUNG3, BESTELLUNG4)
							VALUES (
							@Objekt, @Rechnung, @Betrag, @Ust, @Arbeitsgruppe, @Anrede, @Titel, @Vorname, @Name1, @Name2, @Name3, @Strasse, @Hnr, @Hnrtxt, @Plz, @Ort, @Staat, @Lastchangeid, @Id, @Bestelldatum, @Bestellung1, @Bestellung2, @Bestellung3, @Bestellung4)",
                SqlUpdate =
                    @"UPDATE OBJEKTABRECHNUNG SET
							OBJEKT=@Objekt, RECHNUNG=@Rechnung, BETRAG=@Betrag, UST=@Ust, ARBEITSGRUPPE=@Arbeitsgruppe, ANREDE=@Anrede, TITEL=@Titel, VORNAME=@Vorname, NAME1=@Name1, NAME2=@Name2, NAME3=@Name3, STRASSE=@Strasse, HNR=@Hnr, HNRTXT=@Hnrtxt, PLZ=@Plz, ORT=@Ort, STAAT=@Staat, LASTCHANGEID=@Lastchangeid, ID=@Id, BESTELLDATUM=@Bestelldatum, BESTELLUNG1=@Bestellung1, BESTELLUNG2=@Bestellung2, BESTELLUNG3=@Bestellung3, BESTELLUNG4=@Bestellung4
							WHERE OBJEKT=@Objekt AND RECHNUNG=@Rechnung",
                SqlDelete = "DELETE FROM OBJEKTABRECHNUNG WHERE OBJEKT=@Objekt AND RECHNUNG=@Rechnung",
                AutoGenerateChangeSql = true,
                Parameters =
                {
                    new SqlParameterData("@Objekt", DbType.String, 10),
                    new SqlParameterData("@Rechnung", DbType.Int32),
                    new SqlParameterData("@Betrag", DbType.Double),
                    new SqlParameterData("@Ust", DbType.Double),
                    new SqlParameterData("@Arbeitsgruppe", DbType.String, 10),
                    new SqlParameterData("@Anrede", DbType.String, 255),
                    new SqlParameterData("@Titel", DbType.String, 40),
                    new SqlParameterData("@Vorname", DbType.String, 40),
                    new SqlParameterData("@Name1", DbType.String, 40),
                    new SqlParameterData("@Name2", DbType.String, 80),
                    new SqlParameterData("@Name3", DbType.String, 255),
                    new SqlParameterData("@Strasse", DbType.String, 255),
                    new SqlParameterData("@Hnr", DbType.Int16),
                    new SqlParameterData("@Hnrtxt", DbType.String, 40),
                    new SqlParameterData("@Plz", DbType.String, 6),
                    new SqlParameterData("@Ort", DbType.String, 40),
                    new SqlParameterData("@Staat", DbType.String, 3),
                    new SqlParameterData("@Lastchangeid", DbType.Int32),
                    new SqlParameterData("@Id", DbType.Int32),
                    new SqlParameterData("@Bestelldatum", DbType.DateTime),
                    new SqlParameterData("@Bestellung1", DbType.String, 255),
                    new SqlParameterData("@Bestellung2", DbType.String, 255),
                    new SqlParameterData("@Bestellung3", DbType.String, 255),
                    new SqlParameterData("@Bestellung4", DbType.String, 255),
                },
                ParameterCreated = true
            };
        }

        /// <summary>
        /// Returns a fresh DsTable for OBJEKTABRECHNUNG. Here the fifth argument is true for two
        /// columns, OBJEKT and RECHNUNG. These are exactly the pair that the hand-written UPDATE
        /// and DELETE use in their WHERE clause. ID is a separate integer column with that flag
        /// false. BETRAG and UST are both decimal of size 8, but BETRAG has an empty W$ name where
        /// UST has W$CURRENCY. The six columns with the sixth flag false (OBJEKT, RECHNUNG, BETRAG,
        /// UST, STAAT, ID) are the ones the Fix SQL also lists, like all others; the SQL itself
        /// makes no distinction between them.
        /// </summary>
        public static DsTable GetDsTableObjektabrechnung()
        {
            // Column sizes here must match the lengths given to SqlParameterData in the
            // parameterless Fix method, for example NAME2 80 and PLZ 6 on both sides. Changing one
            // without the other leaves the two descriptions of the table out of step.
            return new DsTable("OBJEKTABRECHNUNG")
            {
                Properties =
                {
                    new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", true, false, false, null),
                    new RecordProperty("RECHNUNG", "integer", 4, "W$ID", true, false, false, null),
                    new RecordProperty("BETRAG", "decimal", 8, "", false, false, false, null),
                    new RecordProperty("UST", "decimal", 8, "W$CURRENCY", false, false, false, null),
                    new RecordProperty("ARBEITSGRUPPE", "varchar", 10, "W$SHORTNAME_N", false, true, false, null),
                    new RecordProperty("ANREDE", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("TITEL", "varchar", 40, "W$TEXT40", false, true, false, null),
                    new RecordProperty("VORNAME", "varchar", 40, "W$TEXT40", false, true, false, null),
                    new RecordProperty("NAME1", "varchar", 40, "W$TEXT40", false, true, false, null),
                    new RecordProperty("NAME2", "varchar", 80, "W$TEXT80", false, true, false, null),
                    new RecordProperty("NAME3", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("STRASSE", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("HNR", "smallint", 2, "W$SHORTNUM_N", false, true, false, null),
                    new RecordProperty("HNRTXT", "varchar", 40, "W$TEXT40", false, true, false, null),
                    new RecordProperty("PLZ", "varchar", 6, "", false, true, false, null),
                    new RecordProperty("ORT", "varchar", 40, "W$TEXT40", false, true, false, null),
                    new RecordProperty("STAAT", "varchar", 3, "W$STAAT", false, false, false, null),
                    new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null),
                    new RecordProperty("ID", "integer", 4, "W$INTEGER", false, false, false, null),
                    new RecordProperty("BESTELLDATUM", "timestamp", 8, "W$DATUM", false, true, false, null),
                    new RecordProperty("BESTELLUNG1", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("BESTELLUNG2", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("BESTELLUNG3", "varchar", 255, "W$TEXTLARGE", false, true, false, null),
                    new RecordProperty("BESTELLUNG4", "varchar", 255, "W$TEXTLARGE", false, true, false, null)
                }
            };
        }

        /// <summary>
        /// Builds the Objekt_jahr description for a given database in the same way as the
        /// Objektabrechnung overload. The layout from GetDsTableObjekt_jahr is passed with
        /// dbVersion to TableFactoryLegacy.ConvertTable, and the result becomes SqlGenerator.
        /// </summary>
        public static TableDescription GetTableObjekt_jahr(DbInfo dbVersion)
        {
            // As elsewhere, the description name is in mixed case ("Objekt_jahr"), and
            // AutoGenerateChangeSql is set to true.
            return new TableDescription("Objekt_jahr")
            {
                SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableObjekt_jahr()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Parameterless counterpart. The DsTable from GetDsTableObjekt_jahr is used directly as
        /// SqlGenerator, without ConvertTable. A new DsTable is requested on each call.
        /// </summary>
        public static TableDescription GetTableObjekt_jahr()
        {
            // Apart from skipping the conversion, this builds the same description as the DbInfo
            // overload above. Both use the same name and the same AutoGenerateChangeSql setting.
            return new TableDescription("Objekt_jahr")
            {
                SqlGenerator = GetDsTableObjekt_jahr(),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Like GetTableObjektabrechnungFix(DbInfo), this wraps the DsTable-backed description from
        /// GetTableObjekt_jahr() and passes it to the TableDescription overload of ConvertTable. No
        /// hand-written SQL is involved.
        /// </summary>
        public static TableDescription GetTableObjekt_jahrFix(DbInfo dbVersion)
        {
            // The result is whatever ConvertTable returns for this database. Any difference from
            // GetTableObjekt_jahr() comes only from that conversion.
            return TableFactoryLegacy.ConvertTable(dbVersion, GetTableObjekt_jahr());
        }
    }
}
