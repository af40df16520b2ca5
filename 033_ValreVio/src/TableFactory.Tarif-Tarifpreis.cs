/*
 * Supplies the database descriptions for the TARIF and TARIFPREIS tables in two shapes. One is a
 * TableDescription carrying complete hand-written SELECT, INSERT, UPDATE and DELETE text plus a
 * typed SqlParameterData list. The other is a DsTable catalogue giving each column's SQL type,
 * size and flags, or a description whose SqlGenerator comes from such a catalogue, optionally
 * passed through TableFactoryLegacy.ConvertTable for a given DbInfo. Every method is static, keeps
 * no shared state and returns a newly built object, so callers may use them in any order. Each @
 * placeholder in the hand-written statements has an entry of the same name in its Parameters list,
 * so a column change means editing the SQL strings and the list together.
 */
using MeldaVex.DBConnection;
using System.Data;
using ValreVio.TablesEnhanced;

namespace ValreVio
{
    public partial class TableFactory
    {
        public static TableDescription GetTableTarifFix()
        {
            // The statements and the parameter list follow the column order of the SELECT.
            // Parameters uses collection-initializer syntax, which calls Add on the collection the
            // TableDescription already exposes instead of assigning a new one, so that collection
            // must exist once the constructor returns. String parameters carry the column's
            // character length; for example, KEHRSCHEMA is char(12) in GetDsTableTarifTarif and
            // @Kehrschema has size 12, while one-character flag columns are String with size 1.
            // Numeric widths map by byte size: numeric(4) columns such as HAUPTZEIT become Single,
            // and decimal(8) columns such as EKPREIS become Double. @Text and @Textintern have no
            // size because their columns are unbounded text blobs.
            return new TableDescription("Tarif")
            {
                SqlSelect =
                  @"SELECT TARIFNR, NAME2, FIRMA, MITARBEITER, KEHRBUCHDRUCK, KEHRLISTENDRUCK, RECHDRUCK, HAUPTZEIT, NEBENZEIT, VERWENDEMINDEST, JAHRESMODUS, KEHRSCHEMA, ALIQUOT, QUITTIERUNG, VONRECHTS, EINHEITHL, EINHEITNL, NAME, ROUTE, TERMINEVERGEBEN, NAMEKEHRBUCH, KATEGORIE, GRUNDGESCHOSSE, NAMERECH, SORTTARIF, EXTRA, AKTIVIERT, GRUPPENTEXT, FILTERNR, TARIFTYP, KONTONAME, ARTIKELMATCHCODE, LIEFERID, EKPREIS, EKNEBENPREIS, BESTELLMENGE, LAGERMENGE, LAGERBAR, LAGERORT, ZUSCHLAG, STATUSID, SONDERZEIT, SCHMUTZARBEIT, FUERLEISTUNG, EAN, PALMENGE, RABGRUPPE, GEWICHT, TEXT, TEXTINTERN, ORGTXT1, ORGTXT2, ORGTXT3, ARTTXT1, ARTTXT2, ARTTXT3, LASTCHANGEID, BRENNSTOFF, FUERMOBILE, ID, ROUTENINDEX, RABATTID, MOBILEPFLICHT, VERBUNDTARIF, TERMINTYP, RECHTEXTTYP, FORMULAR, KATART, SORTIERUNG
							FROM TARIF",
                SqlInsert =
                  @"INSERT INTO TARIF (
							TARIFNR, NAME2, FIRMA, MITARBEITER, KEHRBUCHDRUCK, KEHRLISTENDRUCK, RECHDRUCK, HAUPTZEIT, NEBENZEIT, VERWENDEMINDEST, JAHRESMODUS, KEHRSCHEMA, ALIQUOT, QUITTIERUNG, VONRECHTS, EINHEITHL, EINHEITNL, NAME, ROUTE, TERMINEVERGEBEN, NAMEKEHRBUCH, KATEGORIE, GRUNDGESCHOSSE, NAMERECH, EXTRA, AKTIVIERT, GRUPPENTEXT, FILTERNR, TARIFTYP, KONTONAME, ARTIKELMATCHCODE, LIEFERID, EKPREIS, EKNEBENPREIS, BESTELLMENGE, LAGERMENGE, LAGERBAR, LAGERORT, ZUSCHLAG, STATUSID, SONDERZEIT, SCHMUTZARBEIT, FUERLEISTUNG, EAN, PALMENGE, RABGRUPPE, GEWICHT, TEXT, TEXTINTERN, ORGTXT1, ORGTXT2, ORGTXT3, ARTTXT1, ARTTXT2, ARTTXT3, LASTCHANGEID, BRENNSTOFF, FUERMOBILE, ID, ROUTENINDEX, RABATTID, MOBILEPFLICHT, VERBUNDTARIF, TERMINTYP, RECHTEXTTYP, FORMULAR, KATART, SORTIERUNG)
							VALUES (
							@Tarifnr, @Name2, @Firma, @Mitarbeiter, @Kehrbuchdruck, @Kehrlistendruck, @Rechdruck, @Hauptzeit, @Nebenzeit, @Verwendemindest, @Jahresmodus, @Kehrschema, @Aliquot, @Quittierung, @Vonrechts, @Einheithl, @Einheitnl, @Name, @Route, @Terminevergeben, @Namekehrbuch, @Kategorie, @Grundgeschosse, @Namerech, @Extra, @Aktiviert, @Gruppentext, @Filternr, @Tariftyp, @Kontoname, @Artikelmatchcode, @Lieferid, @Ekpreis, @Eknebenpreis, @Bestellmenge, @Lagermenge, @Lagerbar, @Lagerort, @Zuschlag, @Statusid, @Sonderzeit, @Schmutzarbeit, @Fuerleistung, @Ean, @Palmenge, @Rabgruppe, @Gewicht, @Text, @Textintern, @Orgtxt1, @Orgtxt2, @Orgtxt3, @Arttxt1, @Arttxt2, @Arttxt3, @Lastchangeid, @Brennstoff, @Fuermobile, @Id, @Routenindex, @Rabattid, @Mobilepflicht, @Verbundtarif, @Termintyp, @Rechtexttyp, @Formular, @Katart, @Sortierung)",
                SqlUpdate =
                  @"UPDATE TARIF SET
							TARIFNR=@Tarifnr, NAME2=@Name2, FIRMA=@Firma, MITARBEITER=@Mitarbeiter, KEHRBUCHDRUCK=@Kehrbuchdruck, KEHRLISTENDRUCK=@Kehrlistendruck, RECHDRUCK=@Rechdruck, HAUPTZEIT=@Hauptzeit, NEBENZEIT=@Nebenzeit, VERWENDEMINDEST=@Verwendemindest, JAHRESMODUS=@Jahresmodus, KEHRSCHEMA=@Kehrschema, ALIQUOT=@Aliquot, QUITTIERUNG=@Quittierung, VONRECHTS=@Vonrechts, EINHEITHL=@Einheithl, EINHEITNL=@Einheitnl, NAME=@Name, ROUTE=@Route, TERMINEVERGEBEN=@Terminevergeben, NAMEKEHRBUCH=@Namekehrbuch, KATEGORIE=@Kategorie, GRUNDGESCHOSSE=@Grundgeschosse, NAMERECH=@Namerech, EXTRA=@Extra, AKTIVIERT=@Aktiviert, GRUPPENTEXT=@Gruppentext, FILTERNR=@Filternr, TARIFTYP=@Tariftyp, KONTONAME=@Kontoname, ARTIKELMATCHCODE=@Artikelmatchcode, LIEFERID=@Lieferid, EKPREIS=@Ekpreis, EKNEBENPREIS=@Eknebenpreis, BESTELLMENGE=@Bestellmenge, LAGERMENGE=@Lagermenge, LAGERBAR=@Lagerbar, LAGERORT=@Lagerort, ZUSCHLAG=@Zuschlag, STATUSID=@Statusid, SONDERZEIT=@Sonderzeit, SCHMUTZARBEIT=@Schmutzarbeit, FUERLEISTUNG=@Fuerleistung, EAN=@Ean, PALMENGE=@Palmenge, RABGRUPPE=@Rabgruppe, GEWICHT=@Gewicht, TEXT=@Text, TEXTINTERN=@Textintern, ORGTXT1=@Orgtxt1, ORGTXT2=@Orgtxt2, ORGTXT3=@Orgtxt3, ARTTXT1=@Arttxt1, ARTTXT2=@Arttxt2, ARTTXT3=@Arttxt3, LASTCHANGEID=@Lastchangeid, BRENNSTOFF=@Brennstoff, FUERMOBILE=@Fuermobile, ID=@Id, ROUTENINDEX=@Routenindex, RABATTID=@Rabattid, MOBILEPFLICHT=@Mobilepflicht, VERBUNDTARIF=@Verbundtarif, TERMINTYP=@Termintyp, RECHTEXTTYP=@Rechtexttyp, FORMULAR=@Formular, KATART=@Katart, SORTIERUNG=@Sortierung
							WHERE TARIFNR=@Tarifnr",
                SqlDelete =
                  @"DELETE FROM TARIF WHERE TARIFNR=@Tarifnr",
                AutoGenerateChangeSql = true,
                Parameters =
                    {
                       new SqlParameterData("@Tarifnr", DbType.String,          20),
                       new SqlParameterData("@Name2", DbType.String,            80),
                       new SqlParameterData("@Firma", DbType.Int16),
                       new SqlParameterData("@Mitarbeiter", DbType.String,      1),
                       new SqlParameterData("@Kehrbuchdruck", DbType.String,    1),
                       new SqlParameterData("@Kehrlistendruck", DbType.String,  1),
                       new SqlParameterData("@Rechdruck", DbType.String,        1),
                       new SqlParameterData("@Hauptzeit", DbType.Single),
                       new SqlParameterData("@Nebenzeit", DbType.Single),
                       new SqlParameterData("@Verwendemindest", DbType.String,  1),
                       new SqlParameterData("@Jahresmodus", DbType.Int16),
                       new SqlParameterData("@Kehrschema", DbType.String,      12),
                       new SqlParameterData("@Aliquot", DbType.String,          1),
                       new SqlParameterData("@Quittierung", DbType.String,      1),
                       new SqlParameterData("@Vonrechts", DbType.String,        1),
                       new SqlParameterData("@Einheithl", DbType.String,        10),
                       new SqlParameterData("@Einheitnl", DbType.String,        10),
                       new SqlParameterData("@Name", DbType.String,             80),
                       new SqlParameterData("@Route", DbType.Int32),
                       new SqlParameterData("@Terminevergeben", DbType.String,  1),
                       new SqlParameterData("@Namekehrbuch", DbType.String,     80),
                       new SqlParameterData("@Kategorie", DbType.String,        255),
                       new SqlParameterData("@Grundgeschosse", DbType.Int16),
                       new SqlParameterData("@Namerech", DbType.String,         80),
                       new SqlParameterData("@Sorttarif", DbType.String,        0),
                       new SqlParameterData("@Extra", DbType.String,            1),
                       new SqlParameterData("@Aktiviert", DbType.String,        1),
                       new SqlParameterData("@Gruppentext", DbType.String,      255),
                       new SqlParameterData("@Filternr", DbType.Int16),
                       new SqlParameterData("@Tariftyp", DbType.Int16),
                       new SqlParameterData("@Kontoname", DbType.Int32),
                       new SqlParameterData("@Artikelmatchcode", DbType.String, 40),
                       new SqlParameterData("@Lieferid", DbType.Int32),
                       new SqlParameterData("@Ekpreis", DbType.Double),
                       new SqlParameterData("@Eknebenpreis", DbType.Double),
                       new SqlParameterData("@Bestellmenge", DbType.Int16),
                       new SqlParameterData("@Lagermenge", DbType.Int16),
                       new SqlParameterData("@Lagerbar", DbType.String,         1),
                       new SqlParameterData("@Lagerort", DbType.String,         255),
                       new SqlParameterData("@Zuschlag", DbType.Single),
                       new SqlParameterData("@Statusid", DbType.Int32),
                       new SqlParameterData("@Sonderzeit", DbType.Single),
                       new SqlParameterData("@Schmutzarbeit", DbType.Single),
                       new SqlParameterData("@Fuerleistung", DbType.String,     1),
                       new SqlParameterData("@Ean", DbType.String,              40),
                       new SqlParameterData("@Palmenge", DbType.Int16),
                       new SqlParameterData("@Rabgruppe", DbType.Int16),
                       new SqlParameterData("@Gewicht", DbType.Single),
                       new SqlParameterData("@Text", DbType.String),
                       new SqlParameterData("@Textintern", DbType.String),
                       new SqlParameterData("@Orgtxt1", DbType.String,          255),
                       new SqlParameterData("@Orgtxt2", DbType.String,          255),
                       new SqlParameterData("@Orgtxt3", DbType.String,          255),
                       new SqlParameterData("@Arttxt1", DbType.String,          255),
                       new SqlParameterData("@Arttxt2", DbType.String,          255),
                       new SqlParameterData("@Arttxt3", DbType.String,          255),
                       new SqlParameterData("@Lastchangeid", DbType.Int32),
                       new SqlParameterData("@Brennstoff", DbType.String,       2),
                       new SqlParameterData("@Fuermobile", DbType.String,       1),
                       new SqlParameterData("@Id", DbType.Int32),
                       new SqlParameterData("@Routenindex", DbType.String,      1),
                       new SqlParameterData("@Rabattid", DbType.Int32),
                       new SqlParameterData("@Mobilepflicht", DbType.String,    1),
                       new SqlParameterData("@Verbundtarif", DbType.String,     20),
                       new SqlParameterData("@Termintyp", DbType.Int16),
                       new SqlParameterData("@Rechtexttyp", DbType.Int16),
                       new SqlParameterData("@Formular", DbType.String,         255),
                       new SqlParameterData("@Katart", DbType.Int16),
                       new SqlParameterData("@Sortierung", DbType.Int16) },
                ParameterCreated = true
            };
        }
        /// <summary>
        /// Builds the column catalogue for TARIF, listing the same columns in the same order as the
        /// SELECT in GetTableTarifFix. Each RecordProperty gets the column name, its SQL type name,
        /// a size, a "W$" name string (empty for some columns) and two flags. SORTTARIF alone
        /// passes a third flag. TARIFNR is the only entry whose first flag is true, and it is also
        /// the column that the hand-written UPDATE and DELETE use in their WHERE clause. Any column
        /// added here should be matched in the SQL text and parameters of GetTableTarifFix to keep
        /// the two shapes consistent.
        /// </summary>
        public static DsTable GetDsTableTarif()
        {
            // The size argument depends on the type. For char and varchar it is the character
            // length: NAME2 is varchar 80, matching @Name2 size 80. For smallint, integer, numeric
            // and decimal it is the byte width: 2, 4, 4 and 8. The two "blob sub_type 1" columns
            // are Firebird text blobs and take 0x7FFFFFFF (2147483647) as their size. SORTTARIF is
            // the exception, with size 0, an empty "W$" string and the extra seventh argument. It
            // is also the column that the hand-written INSERT and UPDATE leave out. Properties
            // uses collection-initializer syntax, so entries are added to the DsTable's existing
            // collection.
            return new DsTable("TARIF")
            {
                Properties =
                {
                  new RecordProperty	("TARIFNR",              "varchar",        20, "W$TARNR",     true, false),
                  new RecordProperty	("NAME2",                "varchar",        80, "W$TEXT80", false, true),
                  new RecordProperty	("FIRMA",                "smallint",       2, "W$SHORTNUM_N", false, true),
                  new RecordProperty	("MITARBEITER",          "char",            1, "W$GESELLE_N", false, true),
                  new RecordProperty	("KEHRBUCHDRUCK",        "char",            1, "W$BOOL_T", false, false),
                  new RecordProperty	("KEHRLISTENDRUCK",      "char",            1, "W$BOOL_T", false, false),
                  new RecordProperty	("RECHDRUCK",            "char",            1, "W$BOOL_T", false, false),
                  new RecordProperty	("HAUPTZEIT",            "numeric",         4, "W$KOMMA", false, true),
                  new RecordProperty	("NEBENZEIT",            "numeric",         4, "W$KOMMA", false, true),
                  new RecordProperty	("VERWENDEMINDEST",      "char",            1, "W$BOOL_T", false, false),
                  new RecordProperty	("JAHRESMODUS",          "smallint",       2, "W$JAHRESMODUS", false, false),
                  new RecordProperty	("KEHRSCHEMA",           "char",           12, "W$KEHRSCHEMA", false, false),
                  new RecordProperty	("ALIQUOT",              "char",            1, "W$BOOL_T", false, false),
                  new RecordProperty	("QUITTIERUNG",          "char",            1, "W$BOOL_F", false, false),
                  new RecordProperty	("VONRECHTS",            "char",            1, "W$BOOL_F", false, false),
                  new RecordProperty	("EINHEITHL",            "varchar",        10, "W$EINHEIT", false, true),
                  new RecordProperty	("EINHEITNL",            "varchar",        10, "W$EINHEIT", false, true),
                  new RecordProperty	("NAME",                 "varchar",        80, "W$TEXT80", false, true),
                  new RecordProperty	("ROUTE",                "integer",         4, "W$REFID", false, true),
                  new RecordProperty	("TERMINEVERGEBEN",      "char",            1, "W$BOOL_T", false, false),
                  new RecordProperty	("NAMEKEHRBUCH",         "varchar",        80, "W$TEXT80", false, true),
                  new RecordProperty	("KATEGORIE",            "varchar",       255, "W$EINGABE", false, true),
                  new RecordProperty	("GRUNDGESCHOSSE",       "smallint",       2, "W$SHORTNUM_N", false, true),
                  new RecordProperty	("NAMERECH",             "varchar",        80, "W$TEXT80", false, true),
                  new RecordProperty	("SORTTARIF",            "char",            0, "", false, true, true),
                  new RecordProperty	("EXTRA",                "char",            1, "W$BOOLX", false, true),
                  new RecordProperty	("AKTIVIERT",            "char",            1, "W$BOOL_T", false, false),
                  new RecordProperty	("GRUPPENTEXT",          "varchar",       255, "W$EINGABE", false, true),
                  new RecordProperty	("FILTERNR",             "smallint",       2, "W$SHORTNUM_N", false, true),
                  new RecordProperty	("TARIFTYP",             "smallint",       2, "W$SHORTNUM_N", false, true),
                  new RecordProperty	("KONTONAME",            "integer",         4, "W$ID", false, false),
                  new RecordProperty	("ARTIKELMATCHCODE",     "varchar",        40, "W$NAME", false, false),
                  new RecordProperty	("LIEFERID",             "integer",         4, "W$REFID", false, true),
                  new RecordProperty	("EKPREIS",              "decimal",         8, "W$CURRENCY", false, false),
                  new RecordProperty	("EKNEBENPREIS",         "decimal",         8, "W$CURRENCY", false, false),
                  new RecordProperty	("BESTELLMENGE",         "smallint",       2, "W$SHORTNUM_N", false, true),
                  new RecordProperty	("LAGERMENGE",           "smallint",       2, "W$SHORTNUM_N", false, true),
                  new RecordProperty	("LAGERBAR",             "char",            1, "W$BOOL_F", false, false),
                  new RecordProperty	("LAGERORT",             "varchar",       255, "W$EINGABE", false, true),
                  new RecordProperty	("ZUSCHLAG",             "numeric",         4, "W$PROZENT", false, false),
                  new RecordProperty	("STATUSID",             "integer",         4, "W$REFID", false, true),
                  new RecordProperty	("SONDERZEIT",           "numeric",         4, "W$KOMMA", false, true),
                  new RecordProperty	("SCHMUTZARBEIT",        "numeric",         4, "W$PROZENT", false, false),
                  new RecordProperty	("FUERLEISTUNG",         "char",            1, "W$BOOL_T", false, false),
                  new RecordProperty	("EAN",                  "varchar",        40, "W$TEXT40", false, true),
                  new RecordProperty	("PALMENGE",             "smallint",       2, "W$SHORTNUM_N", false, true),
                  new RecordProperty	("RABGRUPPE",            "smallint",       2, "W$SHORTNUM_N", false, true),
                  new RecordProperty	("GEWICHT",              "numeric",         4, "W$KOMMA", false, true),
                  new RecordProperty	("TEXT",                 "blob sub_type 1", 0x7FFFFFFF, "", false, true),
                  new RecordProperty	("TEXTINTERN",           "blob sub_type 1", 0x7FFFFFFF, "", false, true),
                  new RecordProperty	("ORGTXT1",              "varchar",       255, "W$TEXTLARGE", false, true),
                  new RecordProperty	("ORGTXT2",              "varchar",       255, "W$TEXTLARGE", false, true),
                  new RecordProperty	("ORGTXT3",              "varchar",       255, "W$TEXTLARGE", false, true),
                  new RecordProperty	("ARTTXT1",              "varchar",       255, "W$TEXTLARGE", false, true),
                  new RecordProperty	("ARTTXT2",              "varchar",       255, "W$TEXTLARGE", false, true),
                  new RecordProperty	("ARTTXT3",              "varchar",       255, "W$TEXTLARGE", false, true),
                  new RecordProperty	("LASTCHANGEID",         "integer",         4, "W$REFID", false, true),
                  new RecordProperty	("BRENNSTOFF",           "varchar",         2, "", false, true),
                  new RecordProperty	("FUERMOBILE",           "char",            1, "W$BOOL_F", false, false),
                  new RecordProperty	("ID",                   "integer",         4, "W$INTEGER", false, false),
                  new RecordProperty	("ROUTENINDEX",          "char",            1, "W$ROUTENINDEX", false, true),
                  new RecordProperty	("RABATTID",             "integer",         4, "W$REFID", false, true),
                  new RecordProperty	("MOBILEPFLICHT",        "char",            1, "W$BOOLCHAR", false, false),
                  new RecordProperty	("VERBUNDTARIF",         "varchar",        20, "W$TARNR_N", false, true),
                  new RecordProperty	("TERMINTYP",            "smallint",       2, "", false, true),
                  new RecordProperty	("RECHTEXTTYP",          "smallint",       2, "W$SHORTNUM_N", false, true),
                  new RecordProperty	("FORMULAR",             "varchar",       255, "W$TEXTLARGE", false, true),
                  new RecordProperty	("KATART",               "smallint",       2, "", false, true),
                  new RecordProperty	("SORTIERUNG",           "smallint",       2, "W$SHORTNUM_N", false, true)
                }
            };
        }
        /// <summary>
        /// Builds a TARIFPREIS description whose SQL is produced by a generator and not spelled
        /// out. The generator is whatever TableFactoryLegacy.ConvertTable returns for the given
        /// DbInfo when applied to the result of GetDsTableTarifpreis. The only difference from the
        /// parameterless overload below is this conversion step. Callers that hold a DbInfo should
        /// use this overload so the generator matches that database.
        /// </summary>
        public static TableDescription GetTableTarifpreis(DbInfo dbVersion)
        {
            // Unlike GetTableTarifpreisFix, this initializer sets no SqlSelect, SqlInsert,
            // SqlUpdate, SqlDelete or Parameters. Everything statement-related comes through
            // SqlGenerator. AutoGenerateChangeSql is set to true here, the same as in the other
            // three TableDescription factories in this file.
            return new TableDescription("Tarifpreis")
            {
                SqlGenerator =
                    TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableTarifpreis()),
                AutoGenerateChangeSql = true
            };
        }
        /// <summary>
        /// Builds the same generator-based TARIFPREIS description as the DbInfo overload, but
        /// assigns the result of GetDsTableTarifpreis directly as SqlGenerator, with no
        /// ConvertTable step. Each call builds a new TableDescription around a fresh call to
        /// GetDsTableTarifpreis. It is also the input that GetTableTarifpreisFix(DbInfo) converts.
        /// </summary>
        public static TableDescription GetTableTarifpreis()
        {
            // The table name "Tarifpreis" is the same string used by every TARIFPREIS factory
            // here. Descriptions built by any of them therefore carry the same name, whichever way
            // their SQL is obtained.
            return new TableDescription("Tarifpreis")
            {
                SqlGenerator = GetDsTableTarifpreis(),
                AutoGenerateChangeSql = true
            };
        }
        /// <summary>
        /// Despite its name, this overload does not start from the hand-written SQL of the
        /// parameterless GetTableTarifpreisFix. It passes the generator-based description from
        /// GetTableTarifpreis() to TableFactoryLegacy.ConvertTable together with dbVersion. It then
        /// returns ConvertTable's result directly, with no further changes. Edits to the literal
        /// SQL below therefore have no effect on what this method returns.
        /// </summary>
        public static TableDescription GetTableTarifpreisFix(DbInfo dbVersion)
        {
            // This uses the ConvertTable overload that accepts and returns a TableDescription. The
            // one in GetTableTarifpreis(DbInfo) instead takes the GetDsTableTarifpreis result and
            // yields a value for SqlGenerator.
            return TableFactoryLegacy.ConvertTable(dbVersion, GetTableTarifpreis());
        }
        public static TableDescription GetTableTarifpreisFix()
        {
            // @Tarif is a String of length 20, the same length declared for @Tarifnr and the
            // TARIFNR column of TARIF. @Name allows 40 characters and the two @Gesetzes… texts 255
            // each. The amount columns HAUPTBETRAG through PREIS3, and PREIS4, are bound as
            // Double. EINZELZUSCHLAG is bound as Single, DATUM as DateTime, and the type, floor,
            // sort and class numbers as Int16, with @Lastchangeid and @Id as Int32.
            // ParameterCreated is assigned only after the Parameters list has been filled, because
            // object-initializer members run in the order they are written.
            return new TableDescription("Tarifpreis")
            {
                SqlSelect =
                  @"SELECT TARIF, PREISKLASSE, DATUM, HAUPTBETRAG, NEBENBETRAG, MINDESTBETRAG, ZUSATZBETRAG, OBJEKTBETRAG, PREIS1, PREIS2, PREIS3, EINZELZUSCHLAG, TARIFTYP, GRUNDGESCHOSSE, SORTNR, NAME, GESETZESTEXT, GESETZESZUSATZ, LASTCHANGEID, ID, PREIS4
							FROM TARIFPREIS",
                SqlInsert =
                  @"INSERT INTO TARIFPREIS (
							TARIF, PREISKLASSE, DATUM, HAUPTBETRAG, NEBENBETRAG, MINDESTBETRAG, ZUSATZBETRAG, OBJEKTBETRAG, PREIS1, PREIS2, PREIS3, EINZELZUSCHLAG, TARIFTYP, GRUNDGESCHOSSE, SORTNR, NAME, GESETZESTEXT, GESETZESZUSATZ, LASTCHANGEID, ID, PREIS4)
							VALUES (
							@Tarif, @Preisklasse, @Datum, @Hauptbetrag, @Nebenbetrag, @Mindestbetrag, @Zusatzbetrag, @Objektbetrag, @Preis1, @Preis2, @Preis3, @Einzelzuschlag, @Tariftyp, @Grundgeschosse, @Sortnr, @Name, @Gesetzestext, @Gesetzeszusatz, @Lastchangeid, @Id, @Preis4)",
                SqlUpdate =
                  @"UPDATE TARIFPREIS SET
							TARIF=@Tarif, PREISKLASSE=@Preisklasse, DATUM=@Datum, HAUPTBETRAG=@Hauptbetrag, NEBENBETRAG=@Nebenbetrag, MINDESTBETRAG=@Mindestbetrag, ZUSATZBETRAG=@Zusatzbetrag, OBJEKTBETRAG=@Objektbetrag, PREIS1=@Preis1, PREIS2=@Preis2, PREIS3=@Preis3, EINZELZUSCHLAG=@Einzelzuschlag, TARIFTYP=@Tariftyp, GRUNDGESCHOSSE=@Grundgeschosse, SORTNR=@Sortnr, NAME=@Name, GESETZESTEXT=@Gesetzestext, GESETZESZUSATZ=@Gesetzeszusatz, LASTCHANGEID=@Lastchangeid, ID=@Id, PREIS4=@Preis4
							WHERE ID=@Id",
                SqlDelete =
                  @"DELETE FROM TARIFPREIS WHERE ID=@Id",
                AutoGenerateChangeSql = true,
                Parameters =
                    {
                       new SqlParameterData("@Tarif", DbType.String,            20),
                       new SqlParameterData("@Preisklasse", DbType.Int16),
                       new SqlParameterData("@Datum", DbType.DateTime),
                       new SqlParameterData("@Hauptbetrag", DbType.Double),
                       new SqlParameterData("@Nebenbetrag", DbType.Double),
                       new SqlParameterData("@Mindestbetrag", DbType.Double),
                       new SqlParameterData("@Zusatzbetrag", DbType.Double),
                       new SqlParameterData("@Objektbetrag", DbType.Double),
                       new SqlParameterData("@Preis1", DbType.Double),
                       new SqlParameterData("@Preis2", DbType.Double),
                       new SqlParameterData("@Preis3", DbType.Double),
                       new SqlParameterData("@Einzelzuschlag", DbType.Single),
                       new SqlParameterData("@Tariftyp", DbType.Int16),
                       new SqlParameterData("@Grundgeschosse", DbType.Int16),
                       new SqlParameterData("@Sortnr", DbType.Int16),
                       new SqlParameterData("@Name", DbType.String,             40),
                       new SqlParameterData("@Gesetzestext", DbType.String,     255),
                       new SqlParameterData("@Gesetzeszusatz", DbType.String,   255),
                       new SqlParameterData("@Lastchangeid", DbType.Int32),
                       new SqlParameterData("@Id", DbType.Int32),
                       new SqlParameterData("@Preis4", DbType.Double) },
                ParameterCreated = true
            };
        }
    }
}
