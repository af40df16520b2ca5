/*
 * Describes the columns of database views and wraps them in TableDescription objects for the
 * TableFactory partial class. A view's columns are declared as a DsTable holding RecordProperty
 * entries, each giving a column name, an SQL type string, a size and a W$ string, sometimes
 * followed by boolean flags. The GetTable methods put such a DsTable into a TableDescription as
 * its SqlGenerator, either directly or after passing it through
 * TablesEnhanced.TableFactoryLegacy.ConvertTable with a DbInfo. VwFeuerbetreiber also has a
 * variant with literal SELECT, INSERT, UPDATE and DELETE text and an explicit parameter list. No
 * fields are kept, and every call builds new objects.
 */
using System;
using System.Data.Common;
using System.Linq;
using ValreVio.Helper;
using MeldaVex.DBConnection;

namespace ValreVio
{
    // The class follows the rule to split multiline statements in each write command lin by using a string builder or @
    // This allows copying components from the db editor into the C# code
    public partial class TableFactory
    {
        #region Views

        #region VwFeuer

        /// <summary>
        /// Each call constructs a new DsTable named VW_FEUER and new RecordProperty objects, so
        /// nothing is shared between callers. No TableDescription wrapper for this view appears in
        /// this region.
        /// </summary>
        public static DsTable GetDsTableVwFeuer()
        {
            // Most entries pass four arguments. OBJEKT, BEZEICHNUNG, ID, EIGENPRUEFUNG,
            // VBFIXVERLEGT, ALTANLAGE and BRENNSTOFFID also pass false, false. SORTFEUER,
            // AGGREGATSZUSTAND and BRENNWERT are the only entries with size 0 and a third trailing
            // flag (false, true, true). The four "blob sub_type 1" columns (NOTIZ, RUECKBRANDSICH,
            // STRINGFELD, BRENNSTOFFKOEFFIZIENTEN) have no fixed length, so they use int.MaxValue
            // as their size and an empty W$ string. FREI1 to FREI20, Z01 to Z15 and B01 to B15 are
            // uniform numbered runs, so an added member of a run would copy its neighbours' type,
            // size and W$ string.
            return new DsTable("VW_FEUER")
            {
                Properties =
                {
                    new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false),
                    new RecordProperty("BEZEICHNUNG", "varchar", 10, "W$SHORTNAME", false, false),
                    new RecordProperty("ID", "integer", 4, "W$ID", false, false),
                    new RecordProperty("ANLAGENSTATUS", "char", 1, "W$CHAR"),
                    new RecordProperty("HDBBETRIEB", "varchar", 3, ""),
                    new RecordProperty("ANLNR", "varchar", 20, "W$TEXT20"),
                    new RecordProperty("INSTALLATIONSFIRMA", "integer", 4, "W$REFID"),
                    new RecordProperty("AENDERUNGID", "integer", 4, "W$REFID"),
                    new RecordProperty("TYPBEZEICHNUNG", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("BEZ1", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("BEZ2", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("BEZ3", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("RAUCHFANG", "varchar", 10, "W$SHORTNAME_N"),
                    new RecordProperty("PARTEIID", "integer", 4, "W$REFID"),
                    new RecordProperty("BETRIEB", "smallint", 2, "W$SHORTNUM_N"),
                    new RecordProperty("NOTIZ", "blob sub_type 1",  int.MaxValue, ""),
                    new RecordProperty("FAV", "char", 1, "W$BOOLX"),
                    new RecordProperty("W_BAUJAHR", "smallint", 2, "W$JAHR_N"),
                    new RecordProperty("RUECKBRANDSICH", "blob sub_type 1",  int.MaxValue, ""),
                    new RecordProperty("WASSERGEHALT", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("LUFTQUERSCHNITT", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("GERAETETYP", "varchar", 10, "W$SHORTNAME_N"),
                    new RecordProperty("V_BAUJAHR", "smallint", 2, "W$JAHR_N"),
                    new RecordProperty("V_DURCHSATZ", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("T_NUMMER", "varchar", 255, "W$TEXTLARGE"),
                    new RecordProperty("T_BAUJAHR", "smallint", 2, "W$JAHR_N"),
                    new RecordProperty("T_GEFAESSE", "smallint", 2, "W$SHORTNUM_N"),
                    new RecordProperty("T_VOLUMEN", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("T_TEMPWAECHTER", "char", 1, "W$BOOLX"),
                    new RecordProperty("T_TAGESBEHAELTER", "char", 1, "W$BOOLX"),
                    new RecordProperty("VB_INNENLICHTE", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("VB_ROHRGESAMT", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("VB_ROHRLAENGEWAAGRECHT", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("VB_BOGEN", "varchar", 255, "W$TEXTLARGE"),
                    new RecordProperty("T_BEHAELTERART", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("T_LAGERUNG", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("RAUCHGASUEBERW", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("W_LAGE", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("BESCHICKUNG", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("LUFTZUFUHR", "char", 4, ""),
                    new RecordProperty("WARMWASSER", "char", 1, "W$BOOLX"),
                    new RecordProperty("HEIZUNG", "char", 1, "W$BOOLX"),
                    new RecordProperty("VB_WAERMEDAEMMUNG", "char", 1, "W$BOOLX"),
                    new RecordProperty("VB_PRUEFOEFFNUNG", "char", 1, "W$BOOLX"),
                    new RecordProperty("VB_WAERMEERF", "char", 1, "W$BOOLX"),
                    new RecordProperty("VB_PRUEFERF", "char", 1, "W$BOOLX"),
                    new RecordProperty("ABSPERR", "char", 1, "W$BOOLX"),
                    new RecordProperty("V_TYPE", "varchar", 40, "W$TEXT40"),
                    new RecordProperty("W_TYPE", "varchar", 40, "W$TEXT40"),
                    new RecordProperty("W_BAUART", "varchar", 10, "W$SHORTNAME_N"),
                    new RecordProperty("NENNLEISTUNG_MIN", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("NENNLEISTUNG_MAX", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("NENNBELASTUNG_MIN", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("NENNBELASTUNG_MAX", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("DIMENSIONIERUNG", "varchar", 10, "W$SHORTNAME_N"),
                    new RecordProperty("AUFSTELLUNG", "varchar", 10, "W$SHORTNAME_N"),
                    new RecordProperty("LASTAUSGLEICH", "char", 1, "W$BOOLX"),
                    new RecordProperty("V_DUESENGROESSE", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("V_DUESENWINKEL", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("WAERMEDAEMMUNG", "char", 1, ""),
                    new RecordProperty("WAERMESANIERT", "char", 1, ""),
                    new RecordProperty("REGELUNG_AUTO", "char", 1, ""),
                    new RecordProperty("KONDENSATABLAUF", "char", 1, "W$BOOLX"),
                    new RecordProperty("REGELUNG_MAN", "char", 1, "W$BOOLX"),
                    new RecordProperty("TEMPERATURGEFUEHRT", "char", 1, "W$BOOLX"),
                    new RecordProperty("SOMMERWASSER", "char", 1, "W$BOOLX"),
                    new RecordProperty("PRUEFBAR", "char", 1, "W$BOOLX"),
                    new RecordProperty("PRUEFPFLICHT", "char", 1, "W$BOOLX"),
                    new RecordProperty("BESCHICKUNGSART", "char", 1, ""),
                    new RecordProperty("ABZUG", "char", 1, ""),
                    new RecordProperty("LUFTVERBUND", "varchar", 10, "W$SHORTNAME_N"),
                    new RecordProperty("VB_EINBAUTEN", "varchar", 255, "W$TEXTLARGE"),
                    new RecordProperty("VB_ANSCHLUSSHOEHE", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("RAUMGROESSE", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("BRENNSTOFF", "varchar", 255, ""),
                    new RecordProperty("KESSELART", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("BRENNERART", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI1", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI2", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI3", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI4", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI5", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI6", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI7", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI8", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI9", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI10", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI11", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI12", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI13", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI14", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI15", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI16", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI17", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI18", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI19", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FREI20", "varchar", 255, "W$EINGABE"),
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
                    new RecordProperty("ANLAGENNUMMER", "varchar", 15, ""),
                    new RecordProperty("DUESENFABR", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("EIGENPRUEFUNG", "char", 1, "W$BOOL_T", false, false),
                    new RecordProperty("STRAHLUNG", "numeric", 4, "W$PROZENT_N"),
                    new RecordProperty("V_DUESE", "varchar", 40, "W$TEXT40"),
                    new RecordProperty("VB_ABGASSTUTZEN", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("VB_BAUART", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("VB_TYPE", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("VB_BAUSTOFF", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("KOORDINATEN1", "smallint", 2, ""),
                    new RecordProperty("KOORDINATEN2", "smallint", 2, ""),
                    new RecordProperty("KOORDINATEN3", "smallint", 2, ""),
                    new RecordProperty("KESSELHERSTELLER", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("BRENNERHERSTELLER", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("VBFIXVERLEGT", "char", 1, "W$BOOL_F", false, false),
                    new RecordProperty("SORTFEUER", "char", 0, "", false, true, true),
                    new RecordProperty("ALTANLAGE", "char", 1, "W$BOOL_F", false, false),
                    new RecordProperty("STRINGFELD", "blob sub_type 1",  int.MaxValue, ""),
                    new RecordProperty("OLDID", "integer", 4, "W$REFID"),
                    new RecordProperty("BRENNSTOFFART", "char", 1, "W$BRENNSTOFFART"),
                    new RecordProperty("BRENNSTOFFTYP", "char", 2, "W$KENNUNG"),
                    new RecordProperty("BRENNERTYP", "char", 1, "W$BRENNERTYP"),
                    new RecordProperty("CEZEICHEN", "varchar", 40, "W$TEXT40"),
                    new RecordProperty("HERSTELLERNR", "varchar", 40, "W$TEXT40"),
                    new RecordProperty("AGGREGATSZUSTAND", "char", 0, "", false, true, true),
                    new RecordProperty("BRENNWERT", "char", 0, "", false, true, true),
                    new RecordProperty("NAECHSTEPRUEFUNG", "timestamp", 8, "W$DATUM"),
                    new RecordProperty("RRDURCHMESSER", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("RRLAENGE", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("VBFEUCHTEEMPF", "char", 1, "W$CHAR"),
                    new RecordProperty("VBDRUCKKLASSE", "char", 2, "W$KENNUNG"),
                    new RecordProperty("T_BAUSTOFF", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("AW_BEZEICHNUNG", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("AW_BAUSTOFF", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("AW_GROESSE", "numeric", 4, "W$KOMMA"),
                    new RecordProperty("LT_BEZEICHNUNG", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("LT_BAUSTOFF", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FD_BEZEICHNUNG", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("FD_FABRIKAT", "varchar", 255, "W$EINGABE"),
                    new RecordProperty("HDBDATUM", "timestamp", 8, "W$DATUM"),
                    new RecordProperty("HDBSTATUS", "char", 1, "W$HDBSTATUS"),
                    new RecordProperty("HDBERRMESS", "char", 255, "W$ERRMESS"),
                    new RecordProperty("BRENNSTOFFKENNUNG", "varchar", 2, ""),
                    new RecordProperty("BRENNSTOFFTEXT", "varchar", 40, "W$TEXT40"),
                    new RecordProperty("BRENNSTOFFANZAHLKEHRUNGEN", "smallint", 2, "W$SHORTNUM_N"),
                    new RecordProperty("BRENNSTOFFID", "integer", 4, "W$INTEGER", false, false),
                    new RecordProperty("BRENNSTOFFBRENNSTOFFART", "char", 1, "W$BRENNSTOFFART"),
                    new RecordProperty("BRENNSTOFFKOEFFIZIENTEN", "blob sub_type 1",  int.MaxValue, ""),
                    new RecordProperty("STOCKWERK", "smallint", 2, ""),
                    new RecordProperty("STOCKWERKID", "integer", 4, "W$REFID"),
                    new RecordProperty("EIGENTUEMERID", "integer", 4, "W$REFID"),
                    new RecordProperty("VERBRENNUNGSLUFT", "varchar", 255, "W$TEXTLARGE"),
                    new RecordProperty("KESAHERSTELLERID", "integer", 4, "W$REFID"),
                    new RecordProperty("KESATYPID", "integer", 4, "W$REFID"),
                    new RecordProperty("GUID", "varchar", 38, "W$GUID"),
                    new RecordProperty("VBGUID", "varchar", 38, "W$GUID")
                }
            };
        }

        #endregion

        #region VwFeuerbetreiber

        /// <summary>
        /// Builds the version-specific description. ConvertTable receives the DsTable from
        /// GetDsTableVwFeuerbetreiber and the given DbInfo, and its result becomes the
        /// SqlGenerator. AutoGenerateChangeSql is set to true, as in the parameterless overload
        /// below.
        /// </summary>
        public static TableDescription GetTableVwFeuerbetreiber(DbInfo dbVersion)
        {
            // The description name is written in camel case ("VwFeuerbetreiber"), while the
            // DsTable inside uses the view's uppercase underscore name ("VW_FEUERBETREIBER"). A
            // rename has to update both spellings consistently.
            return new TableDescription("VwFeuerbetreiber")
            {
                SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwFeuerbetreiber()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Same shape as the DbInfo overload, but the DsTable itself is assigned as SqlGenerator
        /// without conversion. SqlGenerator therefore accepts both a raw DsTable and whatever
        /// ConvertTable returns.
        /// </summary>
        public static TableDescription GetTableVwFeuerbetreiber()
        {
            // Both overloads set AutoGenerateChangeSql to true and supply no SQL text of their
            // own. Any statements must come from the SqlGenerator, unlike the hand-written variant
            // further down.
            return new TableDescription("VwFeuerbetreiber")
            {
                SqlGenerator = GetDsTableVwFeuerbetreiber(),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Unlike the overload above, this passes a whole TableDescription to ConvertTable, not a
        /// DsTable, and returns the converted result directly instead of wrapping it. The source is
        /// the parameterless GetTableVwFeuerbetreiber, not the parameterless
        /// GetTableVwFeuerbetreiberFix. As a result, the literal SQL and parameter list defined
        /// there never reach this path.
        /// </summary>
        public static TableDescription GetTableVwFeuerbetreiberFix(DbInfo dbVersion)
        {
            // The inner call already builds its SqlGenerator from GetDsTableVwFeuerbetreiber. The
            // conversion therefore starts from a description whose columns come from the same
            // DsTable used by the other overloads.
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwFeuerbetreiber());
        }

        /// <summary>
        /// Returns a description whose statements are written out by hand rather than generated. It
        /// is built without any DbInfo, so the same SQL text is used whatever the database version.
        /// </summary>
        public static TableDescription GetTableVwFeuerbetreiberFix()
        {
            // The column lists in SELECT, INSERT and UPDATE must stay in step with each other,
            // with the Parameters list, and with GetDsTableVwFeuerbetreiber. Each column maps to a
            // title-cased parameter: OBJEKT varchar(10) becomes @Objekt with DbType.String and
            // size 10, and FEUERID integer becomes @Feuerid with DbType.Int32 and no size. The
            // UPDATE and DELETE texts end in "WHERE " with a trailing space, so any condition
            // added after them is separated from the keyword; dropping that space would run the
            // two together. The verbatim @ strings carry the indentation tabs and line breaks into
            // the SQL, where they act only as whitespace. ParameterCreated is set to true together
            // with the filled Parameters collection.
            return new TableDescription("VwFeuerbetreiber")
            {
                SqlSelect = @"SELECT OBJEKT, BEZEICHNUNG, FEUERID, BETREIBERID
							FROM VW_FEUERBETREIBER",
                SqlInsert = @"INSERT INTO VW_FEUERBETREIBER (
							OBJEKT, BEZEICHNUNG, FEUERID, BETREIBERID)
							VALUES (
							@Objekt, @Bezeichnung, @Feuerid, @Betreiberid)",
                SqlUpdate = @"UPDATE VW_FEUERBETREIBER SET
							OBJEKT=@Objekt, BEZEICHNUNG=@Bezeichnung, FEUERID=@Feuerid, BETREIBERID=@Betreiberid
							WHERE ",
                SqlDelete = "DELETE FROM VW_FEUERBETREIBER WHERE ",
                AutoGenerateChangeSql = true,
                Parameters = {
                    new SqlParameterData ("@Objekt", System.Data.DbType.String, 10),
                    new SqlParameterData ("@Bezeichnung", System.Data.DbType.String, 10),
                    new SqlParameterData ("@Feuerid", System.Data.DbType.Int32),
                    new SqlParameterData ("@Betreiberid", System.Data.DbType.Int32)
                },
                ParameterCreated = true
            };
        }
        /// <summary>
        /// Declares the four columns of VW_FEUERBETREIBER. The DbInfo overloads use this DsTable as
        /// their conversion source, and the parameterless non-Fix overload uses it directly.
        /// </summary>
        public static DsTable GetDsTableVwFeuerbetreiber()
        {
            // OBJEKT and BEZEICHNUNG repeat VW_FEUER's first two entries exactly, including type,
            // size, W$ string and the two false flags. FEUERID takes the integer, size 4, W$ID
            // shape that VW_FEUER gives to ID. BETREIBERID passes only four arguments and an empty
            // W$ string. The sizes 10, 10, 4 and 4 correspond to the hand-written parameters: size
            // 10 for the two strings and unsized Int32 for the two integers.
            return new DsTable("VW_FEUERBETREIBER")
            {
                Properties =
                {
                    new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false),
                    new RecordProperty("BEZEICHNUNG", "varchar", 10, "W$SHORTNAME", false, false),
                    new RecordProperty("FEUERID", "integer", 4, "W$ID", false, false),
                    new RecordProperty("BETREIBERID", "integer", 4, "")
                }
            };
        }

        #endregion

        #region VwLeistung

        /// <summary>
        /// Follows the VwFeuerbetreiber pattern for VwLeistung. The DsTable from
        /// GetDsTableVwLeistung is converted for the given DbInfo and stored as SqlGenerator, with
        /// AutoGenerateChangeSql set to true.
        /// </summary>
        public static TableDescription GetTableVwLeistung(DbInfo dbVersion)
        {
            // As with VwFeuerbetreiber, the description name is camel-cased. The view name used in
            // SQL comes from the DsTable that GetDsTableVwLeistung returns.
            return new TableDescription("VwLeistung")
            {
                SqlGenerator = TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwLeistung()),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Uses the DsTable from GetDsTableVwLeistung directly as SqlGenerator, without version
        /// conversion. It is the counterpart of the parameterless VwFeuerbetreiber method.
        /// </summary>
        public static TableDescription GetTableVwLeistung()
        {
            // No SQL text or parameters are set here, so statement generation depends entirely on
            // the DsTable and the AutoGenerateChangeSql flag.
            return new TableDescription("VwLeistung")
            {
                SqlGenerator = GetDsTableVwLeistung(),
                AutoGenerateChangeSql = true
            };
        }

        /// <summary>
        /// Passes the description from the parameterless GetTableVwLeistung to ConvertTable and
        /// returns the converted description directly. VwLeistung has no hand-written parameterless
        /// Fix variant in this region.
        /// </summary>
        public static TableDescription GetTableVwLeistungFix(DbInfo dbVersion)
        {
            // The result depends on what ConvertTable produces for this DbInfo. A change to the
            // VwLeistung columns made through GetDsTableVwLeistung reaches all three VwLeistung
            // methods, because each of them builds from that one DsTable.
            return TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwLeistung());
        }

        #endregion

        #endregion
    }
}
