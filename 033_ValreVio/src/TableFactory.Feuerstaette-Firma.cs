/*
 * Builds column definitions for the FEUERSTAETTE table and table descriptions for the Firma table,
 * as part of the static TableFactory partial class. GetDsTableFeuerstaette creates a DsTable and
 * appends one RecordProperty per column, with two loops generating fifteen B columns and fifteen Z
 * columns. The Firma methods wrap the DsTable returned by GetDsTableFirma in a TableDescription
 * named "Firma" with AutoGenerateChangeSql turned on. They differ in where
 * TableFactoryLegacy.ConvertTable is applied: the DbInfo overload converts only the DsTable, the
 * parameterless overload converts nothing, and GetTableFirmaFix converts the finished description.
 * No fields are kept, and every call builds its DsTable or TableDescription from scratch.
 */
using MeldaVex.DBConnection;
using ValreVio.TablesEnhanced;

namespace ValreVio {
    public partial class TableFactory {


        /// <summary>
        /// Liefert die Tabellendefinition für eine Feuerstätte zurück
        /// </summary>
        /// <returns>Tabellendefinition</returns>
        public static DsTable GetDsTableFeuerstaette() {
            // Each RecordProperty gets a column name, an SQL type written as text, a size and
            // usually a W$-prefixed string. The size follows the type: 4 for integer, 2 for
            // smallint, 8 for timestamp, the character count for char and varchar, and
            // int.MaxValue for "blob sub_type 1" text blobs. Some entries use the short form,
            // which leaves the remaining arguments to the constructor. Others pass an empty string
            // followed by explicit flags, so copy the form of a similar neighbouring column when
            // adding one. Entries are appended in the order written, so a new column placed
            // mid-list moves every later entry by one.
            var ret = new DsTable("FEUERSTAETTE");
            //Objektnummer
            ret.Properties.Add(new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", true, false));
            //Bezeichnung
            ret.Properties.Add(new RecordProperty("BEZEICHNUNG", "varchar", 10, "W$SHORTNAME", true, false));
            //ID
            ret.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", false, false));
            //Installationsfirma
            ret.Properties.Add(new RecordProperty("INSTALLATIONSFIRMA", "integer", 4, "W$REFID"));
            //Typbezeichnung
            ret.Properties.Add(new RecordProperty("TYPBEZEICHNUNG", "varchar", 255, "W$EINGABE"));
            //Rauchfang
            ret.Properties.Add(new RecordProperty("RAUCHFANG", "varchar", 10, "W$SHORTNAME_N"));
            //ParteiID
            ret.Properties.Add(new RecordProperty("PARTEIID", "integer", 4, "W$REFID"));
            //Betrieb
            ret.Properties.Add(new RecordProperty("BETRIEB", "smallint", 2, "W$SHORTNUM_N"));
            //Notiz
            ret.Properties.Add(new RecordProperty("NOTIZ", "blob sub_type 1", int.MaxValue));
            //W_BAUJAHR
            ret.Properties.Add(new RecordProperty("W_BAUJAHR", "smallint", 2, "W$JAHR_N"));
            //RUECKBRANDSICH
            ret.Properties.Add(new RecordProperty("RUECKBRANDSICH", "blob sub_type 1", int.MaxValue));
            //WASSERGEHALT
            ret.Properties.Add(new RecordProperty("WASSERGEHALT", "numeric", 4, "W$KOMMA"));
            //LUFTQUERSCHNITT
            ret.Properties.Add(new RecordProperty("LUFTQUERSCHNITT", "numeric", 4, "W$KOMMA"));
            //GERAETETYP
            ret.Properties.Add(new RecordProperty("GERAETETYP", "varchar", 10, "W$SHORTNAME_N"));
            //V_BAUJAHR
            ret.Properties.Add(new RecordProperty("V_BAUJAHR", "smallint", 2, "W$JAHR_N"));
            //V_DURCHSATZ
            ret.Properties.Add(new RecordProperty("V_DURCHSATZ", "numeric", 4, "W$KOMMA"));
            //T_NUMMER
            ret.Properties.Add(new RecordProperty("T_NUMMER", "varchar", 255, "W$TEXTLARGE"));
            //T_BAUJAHR
            ret.Properties.Add(new RecordProperty("T_BAUJAHR", "smallint", 2, "W$JAHR_N"));
            //T_GEFAESSE
            ret.Properties.Add(new RecordProperty("T_GEFAESSE", "smallint", 2, "W$SHORTNUM_N"));
            //T_VOLUMEN
            ret.Properties.Add(new RecordProperty("T_VOLUMEN", "numeric", 4, "W$KOMMA"));
            //T_TEMPWAECHTER
            ret.Properties.Add(new RecordProperty("T_TEMPWAECHTER", "char", 1, "W$BOOLX"));
            //T_TAGESBEHAELTER
            ret.Properties.Add(new RecordProperty("T_TAGESBEHAELTER", "char", 1, "W$BOOLX"));
            //VB_INNENLICHTE
            ret.Properties.Add(new RecordProperty("VB_INNENLICHTE", "numeric", 4, "W$KOMMA"));
            //VB_ROHRGESAMT
            ret.Properties.Add(new RecordProperty("VB_ROHRGESAMT", "numeric", 4, "W$KOMMA"));
            //VB_ANSCHLUSSHOEHE
            ret.Properties.Add(new RecordProperty("VB_ANSCHLUSSHOEHE", "numeric", 4, "W$KOMMA"));
            //VB_BOGEN
            ret.Properties.Add(new RecordProperty("VB_BOGEN", "varchar", 255, "W$TEXTLARGE"));
            //T_BEHAELTERART
            ret.Properties.Add(new RecordProperty("T_BEHAELTERART", "varchar", 255, "W$EINGABE"));
            //T_LAGERUNG
            ret.Properties.Add(new RecordProperty("T_LAGERUNG", "varchar", 255, "W$EINGABE"));
            //RAUCHGASUEBERW
            ret.Properties.Add(new RecordProperty("RAUCHGASUEBERW", "varchar", 255, "W$EINGABE"));
            //W_LAGE
            ret.Properties.Add(new RecordProperty("W_LAGE", "varchar", 255, "W$EINGABE"));
            //BESCHICKUNG
            ret.Properties.Add(new RecordProperty("BESCHICKUNG", "varchar", 255, "W$EINGABE"));
            //LUFTZUFUHR
            ret.Properties.Add(new RecordProperty("LUFTZUFUHR", "char", 4, "", false, true, false));
            //WARMWASSER
            ret.Properties.Add(new RecordProperty("WARMWASSER", "char", 1, "W$BOOLX"));
            //HEIZUNG
            ret.Properties.Add(new RecordProperty("HEIZUNG", "char", 1, "W$BOOLX"));
            //VB_WAERMEDAEMMUNG
            ret.Properties.Add(new RecordProperty("VB_WAERMEDAEMMUNG", "char", 1, "W$BOOLX"));
            //VB_PRUEFOEFFNUNG
            ret.Properties.Add(new RecordProperty("VB_PRUEFOEFFNUNG", "char", 1, "W$BOOLX"));
            //VB_WAERMEERF
            ret.Properties.Add(new RecordProperty("VB_WAERMEERF", "char", 1, "W$BOOLX"));
            //VB_PRUEFERF
            ret.Properties.Add(new RecordProperty("VB_PRUEFERF", "char", 1, "W$BOOLX"));
            //ABSPERR
            ret.Properties.Add(new RecordProperty("ABSPERR", "char", 1, "W$BOOLX"));
            //V_TYPE
            ret.Properties.Add(new RecordProperty("V_TYPE", "varchar", 40, "W$TEXT40"));
            //W_TYPE
            ret.Properties.Add(new RecordProperty("W_TYPE", "varchar", 40, "W$TEXT40"));
            //W_BAUART
            ret.Properties.Add(new RecordProperty("W_BAUART", "varchar", 10, "W$SHORTNAME_N"));
            //NENNLEISTUNG_MIN
            ret.Properties.Add(new RecordProperty("NENNLEISTUNG_MIN", "numeric", 4, "W$KOMMA"));
            //NENNLEISTUNG_MAX
            ret.Properties.Add(new RecordProperty("NENNLEISTUNG_MAX", "numeric", 4, "W$KOMMA"));
            //NENNBELASTUNG_MIN
            ret.Properties.Add(new RecordProperty("NENNBELASTUNG_MIN", "numeric", 4, "W$KOMMA"));
            //NENNBELASTUNG_MAX
            ret.Properties.Add(new RecordProperty("NENNBELASTUNG_MAX", "numeric", 4, "W$KOMMA"));
            //DIMENSIONIERUNG
            ret.Properties.Add(new RecordProperty("DIMENSIONIERUNG", "varchar", 10, "W$SHORTNAME_N"));
            //AUFSTELLUNG
            ret.Properties.Add(new RecordProperty("AUFSTELLUNG", "varchar", 10, "W$SHORTNAME_N"));
            //LASTAUSGLEICH
            ret.Properties.Add(new RecordProperty("LASTAUSGLEICH", "char", 1, "W$BOOLX"));
            //V_DUESENGROESSE
            ret.Properties.Add(new RecordProperty("V_DUESENGROESSE", "numeric", 4, "W$KOMMA"));
            //V_DUESENWINKEL
            ret.Properties.Add(new RecordProperty("V_DUESENWINKEL", "numeric", 4, "W$KOMMA"));
            //WAERMEDAEMMUNG
            ret.Properties.Add(new RecordProperty("WAERMEDAEMMUNG", "char", 1, "", false, true, false));
            //WAERMESANIERT
            ret.Properties.Add(new RecordProperty("WAERMESANIERT", "char", 1, "", false, true, false));
            //REGELUNG_AUTO
            ret.Properties.Add(new RecordProperty("REGELUNG_AUTO", "char", 1, "", false, true, false));
            //KONDENSATABLAUF
            ret.Properties.Add(new RecordProperty("KONDENSATABLAUF", "char", 1, "W$BOOLX"));
            //REGELUNG_MAN
            ret.Properties.Add(new RecordProperty("REGELUNG_MAN", "char", 1, "W$BOOLX"));
            //TEMPERATURGEFUEHRT
            ret.Properties.Add(new RecordProperty("TEMPERATURGEFUEHRT", "char", 1, "W$BOOLX"));
            //SOMMERWASSER
            ret.Properties.Add(new RecordProperty("SOMMERWASSER", "char", 1, "W$BOOLX"));
            //PRUEFBAR
            ret.Properties.Add(new RecordProperty("PRUEFBAR", "char", 1, "W$BOOLX"));
            //PRUEFPFLICHT
            ret.Properties.Add(new RecordProperty("PRUEFPFLICHT", "char", 1, "W$BOOLX"));
            //BESCHICKUNGSART
            ret.Properties.Add(new RecordProperty("BESCHICKUNGSART", "char", 1, "", false, true, false));
            //ABZUG
            ret.Properties.Add(new RecordProperty("ABZUG", "char", 1, "", false, true, false));
            //LUFTVERBUND
            ret.Properties.Add(new RecordProperty("LUFTVERBUND", "varchar", 10, "W$SHORTNAME_N"));
            //VB_EINBAUTEN
            ret.Properties.Add(new RecordProperty("VB_EINBAUTEN", "varchar", 255, "W$TEXTLARGE"));
            //RAUMGROESSE
            ret.Properties.Add(new RecordProperty("RAUMGROESSE", "numeric", 4, "W$KOMMA"));
            //LETZTEPRUEFUNG
            ret.Properties.Add(new RecordProperty("LETZTEPRUEFUNG", "timestamp", 8, "W$DATUM"));
            //NAECHSTEPRUEFUNG
            ret.Properties.Add(new RecordProperty("NAECHSTEPRUEFUNG", "timestamp", 8, "W$DATUM"));
            //BRENNSTOFF
            ret.Properties.Add(new RecordProperty("BRENNSTOFF", "varchar", 255, "W$EINGABE"));
            //KESSELART
            ret.Properties.Add(new RecordProperty("KESSELART", "varchar", 255, "W$EINGABE"));
            //BRENNERART
            ret.Properties.Add(new RecordProperty("BRENNERART", "varchar", 255, "W$EINGABE"));
            //FREI1
            ret.Properties.Add(new RecordProperty("FREI1", "varchar", 255, "W$EINGABE"));
            //FREI2
            ret.Properties.Add(new RecordProperty("FREI2", "varchar", 255, "W$EINGABE"));
            //FREI3
            ret.Properties.Add(new RecordProperty("FREI3", "varchar", 255, "W$EINGABE"));
            //FREI4
            ret.Properties.Add(new RecordProperty("FREI4", "varchar", 255, "W$EINGABE"));
            //FREI5
            ret.Properties.Add(new RecordProperty("FREI5", "varchar", 255, "W$EINGABE"));
            //FREI6
            ret.Properties.Add(new RecordProperty("FREI6", "varchar", 255, "W$EINGABE"));
            //FREI7
            ret.Properties.Add(new RecordProperty("FREI7", "varchar", 255, "W$EINGABE"));
            //FREI8
            ret.Properties.Add(new RecordProperty("FREI8", "varchar", 255, "W$EINGABE"));
            //FREI9
            ret.Properties.Add(new RecordProperty("FREI9", "varchar", 255, "W$EINGABE"));
            //ANLAGENNUMMER
            ret.Properties.Add(new RecordProperty("ANLAGENNUMMER", "varchar", 15, "", false, true, false));
            //PRUEFINTERVALL
            ret.Properties.Add(new RecordProperty("PRUEFINTERVALL", "smallint", 2, "W$SHORTNUM_N"));
            //DUESENFABR
            ret.Properties.Add(new RecordProperty("DUESENFABR", "varchar", 255, "W$EINGABE"));
            //EIGENPRUEFUNG
            ret.Properties.Add(new RecordProperty("EIGENPRUEFUNG", "char", 1, "W$BOOL_T", false, false, false));
            //STRAHLUNG
            ret.Properties.Add(new RecordProperty("STRAHLUNG", "numeric", 4, "W$PROZENT_N"));
            //V_DUESE
            ret.Properties.Add(new RecordProperty("V_DUESE", "varchar", 40, "W$TEXT40"));
            //VB_ABGASSTUTZEN
            ret.Properties.Add(new RecordProperty("VB_ABGASSTUTZEN", "numeric", 4, "W$KOMMA"));
            //VB_BAUART
            ret.Properties.Add(new RecordProperty("VB_BAUART", "varchar", 255, "W$EINGABE"));
            //VB_TYPE
            ret.Properties.Add(new RecordProperty("VB_TYPE", "varchar", 255, "W$EINGABE"));
            //VB_BAUSTOFF
            ret.Properties.Add(new RecordProperty("VB_BAUSTOFF", "varchar", 255, "W$EINGABE"));
            //BASISDATUM
            ret.Properties.Add(new RecordProperty("BASISDATUM", "timestamp", 8, "W$DATUM"));
            //KOORDINATEN1
            ret.Properties.Add(new RecordProperty("KOORDINATEN1", "smallint", 2, "", false, true, false));
            //KOORDINATEN2
            ret.Properties.Add(new RecordProperty("KOORDINATEN2", "smallint", 2, "", false, true, false));
            //KOORDINATEN3
            ret.Properties.Add(new RecordProperty("KOORDINATEN3", "smallint", 2, "", false, true, false));
            //MESSUNGPERIODISCH
            ret.Properties.Add(new RecordProperty("MESSUNGPERIODISCH", "char", 1, "W$BOOLX"));
            //TERMINID
            ret.Properties.Add(new RecordProperty("TERMINID", "integer", 4, "W$REFID"));
            //KESSELHERSTELLER
            ret.Properties.Add(new RecordProperty("KESSELHERSTELLER", "varchar", 255, "W$EINGABE"));
            //BRENNERHERSTELLER
            ret.Properties.Add(new RecordProperty("BRENNERHERSTELLER", "varchar", 255, "W$EINGABE"));
            //VBFIXVERLEGT
            ret.Properties.Add(new RecordProperty("VBFIXVERLEGT", "char", 1, "W$BOOL_F", false, false, false));
            //SORTFEUER
            ret.Properties.Add(new RecordProperty("SORTFEUER", "char", 0, "", false, true, true));
            //ALTANLAGE
            ret.Properties.Add(new RecordProperty("ALTANLAGE", "char", 1, "W$BOOL_F", false, false, false));
            //LASTCHANGEID
            ret.Properties.Add(new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID"));
            //STRINGFELD
            ret.Properties.Add(new RecordProperty("STRINGFELD", "blob sub_type 1", int.MaxValue));
            //OLDID
            ret.Properties.Add(new RecordProperty("OLDID", "integer", 4, "W$REFID"));
            //BRENNSTOFFART
            ret.Properties.Add(new RecordProperty("BRENNSTOFFART", "char", 1, "W$BRENNSTOFFART"));
            //BRENNSTOFFTYP
            ret.Properties.Add(new RecordProperty("BRENNSTOFFTYP", "char", 2, "W$KENNUNG"));
            //BRENNERTYP
            ret.Properties.Add(new RecordProperty("BRENNERTYP", "char", 1, "W$BRENNERTYP"));
            //CEZEICHEN
            ret.Properties.Add(new RecordProperty("CEZEICHEN", "varchar", 40, "W$TEXT40"));
            //HERSTELLERNR
            ret.Properties.Add(new RecordProperty("HERSTELLERNR", "varchar", 40, "W$TEXT40"));
            //BRENNWERT
            ret.Properties.Add(new RecordProperty("BRENNWERT", "char", 0, "", false, true, true));
            //AGGREGATSZUSTAND
            ret.Properties.Add(new RecordProperty("AGGREGATSZUSTAND", "char", 0, "", false, true, true));
            //PRUEFERNAME
            ret.Properties.Add(new RecordProperty("PRUEFERNAME", "varchar", 40, "W$TEXT40"));
            //FAV
            ret.Properties.Add(new RecordProperty("FAV", "char", 1, "W$BOOLX"));
            //B0
            for (int i = 1; i <= 15; i++) {
                // The d2 format pads the counter to two digits, so the loop adds B01 through B15
                // (for example i = 1 gives "B01" and i = 15 gives "B15"). Each is a one-character
                // char column. Renaming or renumbering these breaks any code that builds the same
                // names with the same pattern, and raising the bound beyond 99 would produce
                // three-digit names such as "B100".
                ret.Properties.Add(new RecordProperty($"B{i:d2}", "char", 1, "W$CHAR"));
            }
            //Z0
            for (int i = 1; i <= 15; i++) {
                // The second loop uses the same two-digit naming and produces fifteen numeric
                // columns, Z01 through Z15, each with size 4 and the W$KOMMA string. They are
                // added directly after B15, so the thirty generated columns sit together between
                // FAV and FREI10.
                ret.Properties.Add(new RecordProperty($"Z{i:d2}", "numeric", 4, "W$KOMMA"));
            }
            //FREI10
            ret.Properties.Add(new RecordProperty("FREI10", "varchar", 255, "W$EINGABE"));
            //FREI11
            ret.Properties.Add(new RecordProperty("FREI11", "varchar", 255, "W$EINGABE"));
            //FREI12
            ret.Properties.Add(new RecordProperty("FREI12", "varchar", 255, "W$EINGABE"));
            //FREI13
            ret.Properties.Add(new RecordProperty("FREI13", "varchar", 255, "W$EINGABE"));
            //FREI14
            ret.Properties.Add(new RecordProperty("FREI14", "varchar", 255, "W$EINGABE"));
            //FREI15
            ret.Properties.Add(new RecordProperty("FREI15", "varchar", 255, "W$EINGABE"));
            //FREI16
            ret.Properties.Add(new RecordProperty("FREI16", "varchar", 255, "W$EINGABE"));
            //FREI17
            ret.Properties.Add(new RecordProperty("FREI17", "varchar", 255, "W$EINGABE"));
            //FREI18
            ret.Properties.Add(new RecordProperty("FREI18", "varchar", 255, "W$EINGABE"));
            //FREI19
            ret.Properties.Add(new RecordProperty("FREI19", "varchar", 255, "W$EINGABE"));
            //FREI20
            ret.Properties.Add(new RecordProperty("FREI20", "varchar", 255, "W$EINGABE"));
            //Bezeichnung1
            ret.Properties.Add(new RecordProperty("BEZ1", "varchar", 255, "W$EINGABE"));
            //Bezeichnung2
            ret.Properties.Add(new RecordProperty("BEZ2", "varchar", 255, "W$EINGABE"));
            //Bezeichnung3
            ret.Properties.Add(new RecordProperty("BEZ3", "varchar", 255, "W$EINGABE"));
            //AENDERUNGID
            ret.Properties.Add(new RecordProperty("AENDERUNGID", "integer", 4, "W$REFID"));
            //RRDURCHMESSER
            ret.Properties.Add(new RecordProperty("RRDURCHMESSER", "numeric", 4, "W$KOMMA"));
            //RRLAENGE
            ret.Properties.Add(new RecordProperty("RRLAENGE", "numeric", 4, "W$KOMMA"));
            //VBFEUCHTEEMPF
            ret.Properties.Add(new RecordProperty("VBFEUCHTEEMPF", "char", 1, "W$CHAR"));
            //VBDRUCKKLASSE
            ret.Properties.Add(new RecordProperty("VBDRUCKKLASSE", "char", 2, "W$KENNUNG"));
            //T_BAUSTOFF
            ret.Properties.Add(new RecordProperty("T_BAUSTOFF", "varchar", 255, "W$EINGABE"));
            //AW_BEZEICHNUNG
            ret.Properties.Add(new RecordProperty("AW_BEZEICHNUNG", "varchar", 255, "W$EINGABE"));
            //AW_BAUSTOFF
            ret.Properties.Add(new RecordProperty("AW_BAUSTOFF", "varchar", 255, "W$EINGABE"));
            //AW_GROESSE
            ret.Properties.Add(new RecordProperty("AW_GROESSE", "numeric", 4, "W$KOMMA"));
            //LT_BEZEICHNUNG
            ret.Properties.Add(new RecordProperty("LT_BEZEICHNUNG", "varchar", 255, "W$EINGABE"));
            //LT_BAUSTOFF
            ret.Properties.Add(new RecordProperty("LT_BAUSTOFF", "varchar", 255, "W$EINGABE"));
            //FD_BEZEICHNUNG
            ret.Properties.Add(new RecordProperty("FD_BEZEICHNUNG", "varchar", 255, "W$EINGABE"));
            //FD_FABRIKAT
            ret.Properties.Add(new RecordProperty("FD_FABRIKAT", "varchar", 255, "W$EINGABE"));
            //ANLAGENSTATUS
            ret.Properties.Add(new RecordProperty("ANLAGENSTATUS", "char", 1, "W$CHAR"));
            //ANLNR
            ret.Properties.Add(new RecordProperty("ANLNR", "varchar", 20, "W$TEXT20"));
            //HDBDATUM
            ret.Properties.Add(new RecordProperty("HDBDATUM", "timestamp", 8, "W$DATUM"));
            //HDBSTATUS
            ret.Properties.Add(new RecordProperty("HDBSTATUS", "char", 1, "W$HDBSTATUS"));
            //HDBERRMESS
            ret.Properties.Add(new RecordProperty("HDBERRMESS", "char", 255, "W$ERRMESS"));
            //VB_ROHRLAENGEWAAGRECHT
            ret.Properties.Add(new RecordProperty("VB_ROHRLAENGEWAAGRECHT", "numeric", 4, "W$KOMMA"));
            //VERBRENNUNGSLUFT
            ret.Properties.Add(new RecordProperty("VERBRENNUNGSLUFT", "varchar", 255, "W$TEXTLARGE"));
            //KESAHERSTELLERID
            ret.Properties.Add(new RecordProperty("KESAHERSTELLERID", "integer", 4, "W$REFID"));
            //KESATYPID
            ret.Properties.Add(new RecordProperty("KESATYPID", "integer", 4, "W$REFID"));
            //STOCKWERK
            ret.Properties.Add(new RecordProperty("STOCKWERK", "smallint", 2, "", false, true, false));
            //HDBBETRIEB
            ret.Properties.Add(new RecordProperty("HDBBETRIEB", "varchar", 3, "", false, true, false));
            //GWZ1
            ret.Properties.Add(new RecordProperty("GWZ1", "integer", 4, "W$GWZ1"));
            //GWZ2
            ret.Properties.Add(new RecordProperty("GWZ2", "integer", 4, "W$GWZ2"));
            //GWZ3
            ret.Properties.Add(new RecordProperty("GWZ3", "integer", 4, "W$GWZ3"));
            //OBJEKTKZ
            ret.Properties.Add(new RecordProperty("OBJEKTKZ", "smallint", 2, "W$SHORTNUM_N"));
            //EIGENTUEMERID
            ret.Properties.Add(new RecordProperty("EIGENTUEMERID", "integer", 4, "W$REFID"));
            //AGWRLFDNR
            ret.Properties.Add(new RecordProperty("AGWRLFDNR", "varchar", 5, "", false, true, false));
            //AGWRTUER
            ret.Properties.Add(new RecordProperty("AGWRTUER", "varchar", 20, "", false, true, false));
            //AGWRTOP
            ret.Properties.Add(new RecordProperty("AGWRTOP", "varchar", 20, "", false, true, false));
            //AGWRSTOCK
            ret.Properties.Add(new RecordProperty("AGWRSTOCK", "varchar", 3, "", false, true, false));
            //AGWRLAGE
            ret.Properties.Add(new RecordProperty("AGWRLAGE", "varchar", 40, "", false, true, false));
            //AGWRNUTZUNGSART
            ret.Properties.Add(new RecordProperty("AGWRNUTZUNGSART", "varchar", 255, "W$TEXTLARGE"));
            //AGWRNUTZFLAECHE
            ret.Properties.Add(new RecordProperty("AGWRNUTZFLAECHE", "numeric", 4, "W$KOMMA"));
            //STOCKWERKID
            ret.Properties.Add(new RecordProperty("STOCKWERKID", "integer", 4, "W$REFID"));
            //GUID
            ret.Properties.Add(new RecordProperty("GUID", "varchar", 38, "W$GUID"));
            //VBGUID
            ret.Properties.Add(new RecordProperty("VBGUID", "varchar", 38, "W$GUID"));
            // The returned DsTable is newly built on each call. A caller may add or change
            // properties on it without affecting the definition other callers receive, but it also
            // means the whole column list is rebuilt every time the method runs.
            return ret;
        }

        /// <summary>
        /// Liefert die Firmen-Struktur
        /// </summary>
        public static TableDescription GetTableFirma(DbInfo dbVersion) {
            // The description name "Firma" is set independently of whatever name the DsTable from
            // GetDsTableFirma carries. All three Firma methods use the same literal, so changing
            // it here alone would make this overload disagree with the other two.
            var td = new TableDescription("Firma");
            // The Firma DsTable is passed through TableFactoryLegacy.ConvertTable together with
            // dbVersion before it becomes the SQL generator. The result of that conversion is what
            // this overload hands out. Compare the parameterless overload, which assigns the
            // DsTable unconverted. Both results are assignable to SqlGenerator, so a caller
            // chooses the variant purely by which method it calls.
            td.SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetDsTableFirma());
            // The flag is set after the generator is assigned. Both GetTableFirma overloads set it
            // to true in the same way, so the only difference between their results is the
            // generator they carry.
            td.AutoGenerateChangeSql = true;
            // A fresh TableDescription is returned on each call, built around a freshly created
            // Firma DsTable.
            return td;
        }

        /// <summary>
        /// Liefert die Firmen-Struktur
        /// </summary>
        public static TableDescription GetTableFirma() {
            // Same name literal as the DbInfo overload; keep the two in step if it ever changes.
            var td = new TableDescription("Firma");
            // The DsTable from GetDsTableFirma is used directly as the generator, without any
            // version-dependent conversion. Code that needs output adjusted for a particular
            // DbInfo should use the overload taking dbVersion, or GetTableFirmaFix.
            td.SqlGenerator = TableFactory.GetDsTableFirma();
            // This matches the DbInfo overload, so switching between the two overloads does not
            // change this setting.
            td.AutoGenerateChangeSql = true;
            // The description returned here is also the input that GetTableFirmaFix hands to
            // ConvertTable.
            return td;
        }

        /// <summary>
        /// Unlike GetTableFirma(DbInfo), which converts only the DsTable and then wraps it, this
        /// method first builds the complete unconverted description and then converts the whole
        /// TableDescription. It returns whatever ConvertTable produces for that description.
        /// Whether the name and the AutoGenerateChangeSql setting carry over therefore depends on
        /// ConvertTable rather than on anything in this method.
        /// </summary>
        public static TableDescription GetTableFirmaFix(DbInfo dbVersion) {
            // The call compiles with a TableDescription argument, so ConvertTable accepts a
            // description here as well as the DsTable used in the DbInfo overload. Each call still
            // starts from a newly built description, because GetTableFirma() constructs one every
            // time it runs.
            return TableFactoryLegacy.ConvertTable(dbVersion, TableFactory.GetTableFirma());
        }
    }
}
