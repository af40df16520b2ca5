/*
 * Builds the table descriptions that the MeldaVex database layer uses for Buchungsjournal1,
 * Changes, Daten, Dokument, Eingabe and Emission. A column catalog is a DsTable of RecordProperty
 * entries, each giving a column name, SQL type, size and a W$ type name. A builder either hands
 * that catalog to a TableDescription as its SqlGenerator, directly or after
 * TableFactoryLegacy.ConvertTable adapts it to a DbInfo, or writes out SELECT, INSERT, UPDATE and
 * DELETE text with typed parameters. The class holds no static fields, so calls can be made in any
 * order.
 */
namespace ValreVio
{

    using MeldaVex.DBConnection;

    public partial class TableFactory
    {
        #region Buchungsjournal

        public static MeldaVex.DBConnection.TableDescription GetTableBuchungsjournal1Fix()
        {
            var table = new MeldaVex.DBConnection.TableDescription("Buchungsjournal1");

            // Reads all 27 columns that GetDsTableBuchungsjournal1 lists, in the same order.
            // BRUTTO is read here but is left out of the 26 columns written by the INSERT and
            // UPDATE below.
            table.SqlSelect = @"SELECT ID, DATUM, FIRMA, BETRAG, UST, BRUTTO, ISTUST, BUCHUNGSART, BELEGNR, KUNDE, RECHNUNG, ADRBUCH, LIEFERANT, USTID, SOLLKTO, HABENKTO, SOLLNR, SOLLBEZ, SOLLART, HABENNR, HABENBEZ, HABENART, TEXT, BUCHUNGSTEXT, SOLLHABEN, SOLLSICHTBAR, HABENSICHTBAR
							FROM BUCHUNGSJOURNAL1";
            table.SqlInsert = @"INSERT INTO BUCHUNGSJOURNAL1 (
							ID, DATUM, FIRMA, BETRAG, UST, ISTUST, BUCHUNGSART, BELEGNR, KUNDE, RECHNUNG, ADRBUCH, LIEFERANT, USTID, SOLLKTO, HABENKTO, SOLLNR, SOLLBEZ, SOLLART, HABENNR, HABENBEZ, HABENART, TEXT, BUCHUNGSTEXT, SOLLHABEN, SOLLSICHTBAR, HABENSICHTBAR)
							VALUES (
							@Id, @Datum, @Firma, @Betrag, @Ust, @Istust, @Buchungsart, @Belegnr, @Kunde, @Rechnung, @Adrbuch, @Lieferant, @Ustid, @Sollkto, @Habenkto, @Sollnr, @Sollbez, @Sollart, @Habennr, @Habenbez, @Habenart, @Text, @Buchungstext, @Sollhaben, @Sollsichtbar, @Habensichtbar)";
            table.SqlUpdate = @"UPDATE BUCHUNGSJOURNAL1 SET
							ID=@Id, DATUM=@Datum, FIRMA=@Firma, BETRAG=@Betrag, UST=@Ust, ISTUST=@Istust, BUCHUNGSART=@Buchungsart, BELEGNR=@Belegnr, KUNDE=@Kunde, RECHNUNG=@Rechnung, ADRBUCH=@Adrbuch, LIEFERANT=@Lieferant, USTID=@Ustid, SOLLKTO=@Sollkto, HABENKTO=@Habenkto, SOLLNR=@Sollnr, SOLLBEZ=@Sollbez, SOLLART=@Sollart, HABENNR=@Habennr, HABENBEZ=@Habenbez, HABENART=@Habenart, TEXT=@Text, BUCHUNGSTEXT=@Buchungstext, SOLLHABEN=@Sollhaben, SOLLSICHTBAR=@Sollsichtbar, HABENSICHTBAR=@Habensichtbar
							WHERE ";
            table.SqlDelete = @"DELETE FROM BUCHUNGSJOURNAL1 WHERE ";
            table.AutoGenerateChangeSql = true;
            
            // Each name matches a placeholder in the statements above, spelled with the same case.
            // String lengths repeat the catalog's varchar sizes: for example, @Belegnr is 15 for
            // BELEGNR varchar(15), and @Sollbez is 80 for SOLLBEZ varchar(80).
            table.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Datum", System.Data.DbType.DateTime));
            table.Parameters.Add(new SqlParameterData("@Firma", System.Data.DbType.Int16));
            table.Parameters.Add(new SqlParameterData("@Betrag", System.Data.DbType.Double));
            table.Parameters.Add(new SqlParameterData("@Ust", System.Data.DbType.Double));
            table.Parameters.Add(new SqlParameterData("@Brutto", System.Data.DbType.Single));
            // @Istust, @Sollhaben, @Sollsichtbar and @Habensichtbar are all one-character strings.
            // In the catalog, ISTUST has the W$ type name W$BOOL_F, the two SICHTBAR columns have
            // W$BOOL_T, and SOLLHABEN has W$SOLLHABEN.
            table.Parameters.Add(new SqlParameterData("@Istust", System.Data.DbType.String, 1));
            table.Parameters.Add(new SqlParameterData("@Buchungsart", System.Data.DbType.String, 2));
            table.Parameters.Add(new SqlParameterData("@Belegnr", System.Data.DbType.String, 15));
            table.Parameters.Add(new SqlParameterData("@Kunde", System.Data.DbType.String, 10));
            table.Parameters.Add(new SqlParameterData("@Rechnung", System.Data.DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Adrbuch", System.Data.DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Lieferant", System.Data.DbType.String, 40));
            table.Parameters.Add(new SqlParameterData("@Ustid", System.Data.DbType.Int32));
            // SOLLKTO and HABENKTO are Int32, like ID, and both use W$ID in the catalog. The
            // Nr/Bez/Art triples for each side that follow are 10- and 80-character strings and a
            // smallint.
            table.Parameters.Add(new SqlParameterData("@Sollkto", System.Data.DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Habenkto", System.Data.DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Sollnr", System.Data.DbType.String, 10));
            table.Parameters.Add(new SqlParameterData("@Sollbez", System.Data.DbType.String, 80));
            table.Parameters.Add(new SqlParameterData("@Sollart", System.Data.DbType.Int16));
            table.Parameters.Add(new SqlParameterData("@Habennr", System.Data.DbType.String, 10));
            table.Parameters.Add(new SqlParameterData("@Habenbez", System.Data.DbType.String, 80));
            table.Parameters.Add(new SqlParameterData("@Habenart", System.Data.DbType.Int16));
            table.Parameters.Add(new SqlParameterData("@Text", System.Data.DbType.String, 40));
            table.Parameters.Add(new SqlParameterData("@Buchungstext", System.Data.DbType.String, 255));
            table.Parameters.Add(new SqlParameterData("@Sollhaben", System.Data.DbType.String, 1));
            table.Parameters.Add(new SqlParameterData("@Sollsichtbar", System.Data.DbType.String, 1));
            table.Parameters.Add(new SqlParameterData("@Habensichtbar", System.Data.DbType.String, 1));

            // Set only after all 27 Add calls, so the flag is never true while the list is only
            // partly filled.
            table.ParameterCreated = true;
            return table;
        }

        /// <summary>
        /// Column catalog for BUCHUNGSJOURNAL1. Each RecordProperty takes the column name, SQL
        /// type, size, a W$ type name, three flags and a null last argument. Sizes follow the type:
        /// integer 4, smallint 2, timestamp and decimal 8, and a varchar takes its character
        /// length.
        /// </summary>
        public static DsTable GetDsTableBuchungsjournal1()
        {
            DsTable table = new DsTable("BUCHUNGSJOURNAL1");

            // Here ID's first flag is false. In the CHANGES, DATEN, DOKUMENT and EINGABE catalogs,
            // ID is the only column with that flag set.
            table.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", false, false, false, null));
            table.Properties.Add(new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false, null));
            table.Properties.Add(new RecordProperty("FIRMA", "smallint", 2, "W$SHORTNUM", false, false, false, null));
            table.Properties.Add(new RecordProperty("BETRAG", "decimal", 8, "W$SUMME", false, false, false, null));
            table.Properties.Add(new RecordProperty("UST", "decimal", 8, "W$CURRENCY", false, false, false, null));
            // BRUTTO is the only property in this file whose third flag is true. It is also the
            // one column that the SELECT reads but the INSERT does not write. It has an empty W$
            // type name.
            table.Properties.Add(new RecordProperty("BRUTTO", "double precision", 8, "", false, true, true, null));
            table.Properties.Add(new RecordProperty("ISTUST", "char", 1, "W$BOOL_F", false, false, false, null));
            table.Properties.Add(new RecordProperty("BUCHUNGSART", "varchar", 2, "W$BART", false, true, false, null));
            table.Properties.Add(new RecordProperty("BELEGNR", "varchar", 15, "W$BELEGNR", false, true, false, null));
            table.Properties.Add(new RecordProperty("KUNDE", "varchar", 10, "W$OBJNR_N", false, true, false, null));
            // RECHNUNG, ADRBUCH and USTID share W$REFID and have the second flag set. SOLLKTO and
            // HABENKTO, also integers, use W$ID with the second flag clear.
            table.Properties.Add(new RecordProperty("RECHNUNG", "integer", 4, "W$REFID", false, true, false, null));
            table.Properties.Add(new RecordProperty("ADRBUCH", "integer", 4, "W$REFID", false, true, false, null));
            table.Properties.Add(new RecordProperty("LIEFERANT", "varchar", 40, "W$TEXT40", false, true, false, null));
            table.Properties.Add(new RecordProperty("USTID", "integer", 4, "W$REFID", false, true, false, null));
            table.Properties.Add(new RecordProperty("SOLLKTO", "integer", 4, "W$ID", false, false, false, null));
            table.Properties.Add(new RecordProperty("HABENKTO", "integer", 4, "W$ID", false, false, false, null));
            table.Properties.Add(new RecordProperty("SOLLNR", "varchar", 10, "W$SHORTNAME", false, false, false, null));
            table.Properties.Add(new RecordProperty("SOLLBEZ", "varchar", 80, "W$NAME80", false, false, false, null));
            table.Properties.Add(new RecordProperty("SOLLART", "smallint", 2, "W$KONTOART", false, false, false, null));
            table.Properties.Add(new RecordProperty("HABENNR", "varchar", 10, "W$SHORTNAME", false, false, false, null));
            table.Properties.Add(new RecordProperty("HABENBEZ", "varchar", 80, "W$NAME80", false, false, false, null));
            table.Properties.Add(new RecordProperty("HABENART", "smallint", 2, "W$KONTOART", false, false, false, null));
            table.Properties.Add(new RecordProperty("TEXT", "varchar", 40, "W$TEXT40", false, true, false, null));
            table.Properties.Add(new RecordProperty("BUCHUNGSTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
            table.Properties.Add(new RecordProperty("SOLLHABEN", "varchar", 1, "W$SOLLHABEN", false, true, false, null));
            table.Properties.Add(new RecordProperty("SOLLSICHTBAR", "char", 1, "W$BOOL_T", false, false, false, null));
            table.Properties.Add(new RecordProperty("HABENSICHTBAR", "char", 1, "W$BOOL_T", false, false, false, null));

            return table;
        }
        #endregion
        #region Changes

        /// <summary>
        /// Builds Changes for one database. dbVersion goes into ConvertTable together with the
        /// CHANGES catalog, and the result becomes the SqlGenerator. This method sets no SQL
        /// strings itself.
        /// </summary>
        public static TableDescription GetTableChanges(DbInfo dbVersion)
        {
            TableDescription table = new TableDescription("Changes");
            table.SqlGenerator = ValreVio.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableChanges());

            table.AutoGenerateChangeSql = true;
            return table;
        }

        /// <summary>
        /// Same as the DbInfo variant, but the catalog is assigned unconverted. SqlGenerator
        /// therefore accepts a DsTable directly, as well as whatever the DsTable overload of
        /// ConvertTable returns.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableChanges()
        {
            MeldaVex.DBConnection.TableDescription table = new MeldaVex.DBConnection.TableDescription("Changes");
            table.SqlGenerator = GetDsTableChanges();
            table.AutoGenerateChangeSql = true;
            return table;
        }

        /// <summary>
        /// Takes the other route: it builds the whole description with the parameterless
        /// GetTableChanges and passes that TableDescription to the ConvertTable overload. It
        /// returns whatever ConvertTable returns, without wrapping it.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableChangesFix(DbInfo dbVersion)
        {
            return ValreVio.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableChanges());
        }

        public static MeldaVex.DBConnection.TableDescription GetTableChangesFix()
        {
            var table = new MeldaVex.DBConnection.TableDescription("Changes");

            table.SqlSelect = @"SELECT ID, TRANSID, TABID, STATE, REFERENZID, DATA, ERRORMESS, CNT, DATUM
							FROM CHANGES";
            table.SqlInsert = @"INSERT INTO CHANGES (
							ID, TRANSID, TABID, STATE, REFERENZID, DATA, ERRORMESS, CNT, DATUM)
							VALUES (
							@Id, @Transid, @Tabid, @State, @Referenzid, @Data, @Errormess, @Cnt, @Datum)";
            table.SqlUpdate = @"UPDATE CHANGES SET
							ID=@Id, TRANSID=@Transid, TABID=@Tabid, STATE=@State, REFERENZID=@Referenzid, DATA=@Data, ERRORMESS=@Errormess, CNT=@Cnt, DATUM=@Datum
							WHERE ID=@Id";
            table.SqlDelete = @"DELETE FROM CHANGES WHERE ID=@Id";
            table.AutoGenerateChangeSql = true;
            
            table.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Transid", System.Data.DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Tabid", System.Data.DbType.Int16));
            table.Parameters.Add(new SqlParameterData("@State", System.Data.DbType.Int16));
            table.Parameters.Add(new SqlParameterData("@Referenzid", System.Data.DbType.Int32));
            // No length is given because DATA is declared as "blob sub_type 1" with size
            // int.MaxValue in the catalog. That is a text blob, so the parameter is a String, not
            // Binary.
            table.Parameters.Add(new SqlParameterData("@Data", System.Data.DbType.String));
            // 255 matches ERRORMESS varchar(255). @Tabid, @State and @Cnt are Int16 because their
            // columns are smallint.
            table.Parameters.Add(new SqlParameterData("@Errormess", System.Data.DbType.String, 255));
            table.Parameters.Add(new SqlParameterData("@Cnt", System.Data.DbType.Int16));
            table.Parameters.Add(new SqlParameterData("@Datum", System.Data.DbType.DateTime));

            table.ParameterCreated = true;
            return table;
        }

        /// <summary>
        /// Nine-column catalog in the same order as the literal SELECT. ID alone sets the first
        /// flag. DATUM here has no W$ type name, while DATUM in BUCHUNGSJOURNAL1 and DATEN uses
        /// W$DATUM_NOW.
        /// </summary>
        public static DsTable GetDsTableChanges()
        {
            DsTable table = new DsTable("CHANGES");

            table.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null));
            table.Properties.Add(new RecordProperty("TRANSID", "integer", 4, "W$ID", false, false, false, null));
            table.Properties.Add(new RecordProperty("TABID", "smallint", 2, "W$SHORTID", false, false, false, null));
            table.Properties.Add(new RecordProperty("STATE", "smallint", 2, "W$SHORTID", false, false, false, null));
            table.Properties.Add(new RecordProperty("REFERENZID", "integer", 4, "W$REFID", false, true, false, null));
            table.Properties.Add(new RecordProperty("DATA", "blob sub_type 1", int.MaxValue, "", false, true, false, null));
            table.Properties.Add(new RecordProperty("ERRORMESS", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
            table.Properties.Add(new RecordProperty("CNT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
            table.Properties.Add(new RecordProperty("DATUM", "timestamp", 8, "", false, true, false, null));

            return table;
        }
        #endregion
        #region Daten

        /// <summary>
        /// Daten counterpart of GetTableChanges(DbInfo): the DATEN catalog goes through
        /// ConvertTable with dbVersion, and the result becomes the SqlGenerator.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableDaten(DbInfo dbVersion)
        {
            MeldaVex.DBConnection.TableDescription table = new MeldaVex.DBConnection.TableDescription("Daten");
            table.SqlGenerator = ValreVio.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableDaten());

            table.AutoGenerateChangeSql = true;
            return table;
        }

        /// <summary>
        /// Assigns the unconverted DATEN catalog as SqlGenerator, with no DbInfo involved.
        /// </summary>
        public static TableDescription GetTableDaten()
        {
            TableDescription table = new TableDescription("Daten");
            table.SqlGenerator = GetDsTableDaten();
            table.AutoGenerateChangeSql = true;
            return table;
        }

        /// <summary>
        /// Converts the complete description from the parameterless GetTableDaten rather than the
        /// bare catalog, and returns ConvertTable's result.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableDatenFix(DbInfo dbVersion)
        {
            return ValreVio.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableDaten());
        }

        /// <summary>
        /// Literal-SQL Daten description. Unlike the other tables in this file, its UPDATE leaves
        /// ID out of the SET list and writes only the seven other columns, with ID used just in the
        /// WHERE clause. The table name is written as Daten, not in upper case.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableDatenFix()
        {
            var table = new MeldaVex.DBConnection.TableDescription("Daten");

            table.SqlSelect = @"SELECT ID, OBJEKT, DATUM, BLOBTYP, NAME, EXTENSION, DATA, STEUER
							FROM Daten";
            table.SqlInsert = @"INSERT INTO Daten (ID, OBJEKT, DATUM, BLOBTYP, NAME, EXTENSION, DATA, STEUER)
							VALUES (
							@ID, @OBJEKT, @DATUM, @BLOBTYP, @NAME, @EXTENSION, @DATA, @STEUER)";
            table.SqlUpdate = @"UPDATE Daten SET
							OBJEKT=@OBJEKT, DATUM=@DATUM, BLOBTYP=@BLOBTYP, NAME=@NAME, EXTENSION=@EXTENSION, DATA=@DATA, STEUER=@STEUER
							WHERE ID=@ID";
            table.SqlDelete = @"DELETE FROM Daten WHERE ID=@Id";
            table.AutoGenerateChangeSql = true;
            
            // String sizes follow the columns: @Objekt and @Extension are 10 and @Name is 256.
            // @Blobtyp is Int32 because BLOBTYP is integer.
            table.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Objekt", System.Data.DbType.String, 10));
            table.Parameters.Add(new SqlParameterData("@Datum", System.Data.DbType.DateTime));
            table.Parameters.Add(new SqlParameterData("@Blobtyp", System.Data.DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Name", System.Data.DbType.String, 256));
            table.Parameters.Add(new SqlParameterData("@Extension", System.Data.DbType.String, 10));
            // @Data and @Steuer are Binary because both columns are a plain "blob" of size
            // int.MaxValue with no sub_type. CHANGES.DATA, declared as a text blob, takes a String
            // instead.
            table.Parameters.Add(new SqlParameterData("@Data", System.Data.DbType.Binary));
            table.Parameters.Add(new SqlParameterData("@Steuer", System.Data.DbType.Binary));

            table.ParameterCreated = true;
            return table;
        }

        /// <summary>
        /// DATEN catalog. ID is the only column with the first flag set.
        /// </summary>
        public static DsTable GetDsTableDaten()
        {
            DsTable table = new DsTable("Daten");

            table.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null));
            table.Properties.Add(new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, true, false, null));
            // DATUM is described here as timestamp, matching the parameter @Datum of type DateTime.
            table.Properties.Add(new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, true, false, null));
            // BLOBTYP is the only column besides ID with the second flag clear, and it has no W$
            // type name. NAME, DATA and STEUER have no W$ type name either.
            table.Properties.Add(new RecordProperty("BLOBTYP", "integer", 4, "", false, false, false, null));
            table.Properties.Add(new RecordProperty("NAME", "varchar", 255, "", false, true, false, null));
            table.Properties.Add(new RecordProperty("EXTENSION", "varchar", 10, "W$EXTENSION", false, true, false, null));
            table.Properties.Add(new RecordProperty("DATA", "blob", int.MaxValue, "", false, true, false, null));
            table.Properties.Add(new RecordProperty("STEUER", "blob", int.MaxValue, "", false, true, false, null));

            return table;
        }
        #endregion
        #region Dokument

        /// <summary>
        /// Dokument follows the same four-builder pattern: a converted catalog, the raw catalog,
        /// conversion of the full description, and literal SQL.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableDokument(DbInfo dbVersion)
        {
            MeldaVex.DBConnection.TableDescription table = new MeldaVex.DBConnection.TableDescription("Dokument");
            table.SqlGenerator = ValreVio.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableDokument());

            table.AutoGenerateChangeSql = true;
            return table;
        }

        public static TableDescription GetTableDokument()
        {
            TableDescription table = new TableDescription("Dokument");
            table.SqlGenerator = GetDsTableDokument();
            table.AutoGenerateChangeSql = true;
            return table;
        }

        /// <summary>
        /// Passes the description from the parameterless GetTableDokument to ConvertTable with
        /// dbVersion and returns the converted result.
        /// </summary>
        public static TableDescription GetTableDokumentFix(DbInfo dbVersion)
        {
            return ValreVio.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableDokument());
        }

        public static TableDescription GetTableDokumentFix()
        {
            var table = new MeldaVex.DBConnection.TableDescription("Dokument");

            table.SqlSelect = @"SELECT ID, OBJEKT, PFAD, TITEL, ERFASSUNG, LASTCHANGEID, GRUPPE
							FROM DOKUMENT";
            table.SqlInsert = @"INSERT INTO DOKUMENT (
							ID, OBJEKT, PFAD, TITEL, ERFASSUNG, LASTCHANGEID, GRUPPE)
							VALUES (
							@Id, @Objekt, @Pfad, @Titel, @Erfassung, @Lastchangeid, @Gruppe)";
            table.SqlUpdate = @"UPDATE DOKUMENT SET
							ID=@Id, OBJEKT=@Objekt, PFAD=@Pfad, TITEL=@Titel, ERFASSUNG=@Erfassung, LASTCHANGEID=@Lastchangeid, GRUPPE=@Gruppe
							WHERE ID=@Id";
            table.SqlDelete = @"DELETE FROM DOKUMENT WHERE ID=@Id";
            table.AutoGenerateChangeSql = true;

            table.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Objekt", System.Data.DbType.String, 10));
            // @Pfad and @Gruppe are 255 to match their varchar(255) columns. @Titel is 40 for
            // TITEL varchar(40). @Lastchangeid and @Id are Int32.
            table.Parameters.Add(new SqlParameterData("@Pfad", System.Data.DbType.String, 255));
            table.Parameters.Add(new SqlParameterData("@Titel", System.Data.DbType.String, 40));
            table.Parameters.Add(new SqlParameterData("@Erfassung", System.Data.DbType.DateTime));
            table.Parameters.Add(new SqlParameterData("@Lastchangeid", System.Data.DbType.Int32));
            table.Parameters.Add(new SqlParameterData("@Gruppe", System.Data.DbType.String, 255));

            table.ParameterCreated = true;
            return table;
        }

        /// <summary>
        /// DOKUMENT catalog. OBJEKT and PFAD have the second flag clear here, while DATEN's OBJEKT
        /// has it set. ERFASSUNG uses W$DATUM, not W$DATUM_NOW.
        /// </summary>
        public static DsTable GetDsTableDokument()
        {
            DsTable table = new DsTable("DOKUMENT");

            table.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null));
            table.Properties.Add(new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false, null));
            table.Properties.Add(new RecordProperty("PFAD", "varchar", 255, "W$PFAD", false, false, false, null));
            table.Properties.Add(new RecordProperty("TITEL", "varchar", 40, "W$TEXT40", false, true, false, null));
            table.Properties.Add(new RecordProperty("ERFASSUNG", "timestamp", 8, "W$DATUM", false, true, false, null));
            table.Properties.Add(new RecordProperty("LASTCHANGEID", "integer", 4, "W$REFID", false, true, false, null));
            table.Properties.Add(new RecordProperty("GRUPPE", "varchar", 255, "W$TEXTLARGE", false, true, false, null));

            return table;
        }
        #endregion
        #region Eingabe

        /// <summary>
        /// Eingabe follows the same pattern: the EINGABE catalog, adapted by ConvertTable for
        /// dbVersion, becomes the SqlGenerator.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableEingabe(DbInfo dbVersion)
        {
            MeldaVex.DBConnection.TableDescription table = new MeldaVex.DBConnection.TableDescription("Eingabe");
            table.SqlGenerator = ValreVio.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableEingabe());

            table.AutoGenerateChangeSql = true;
            return table;
        }

        public static TableDescription GetTableEingabe()
        {
            TableDescription table = new TableDescription("Eingabe");
            table.SqlGenerator = GetDsTableEingabe();
            table.AutoGenerateChangeSql = true;
            return table;
        }

        /// <summary>
        /// Converts the description from the parameterless GetTableEingabe, not the bare catalog,
        /// and returns ConvertTable's result.
        /// </summary>
        public static TableDescription GetTableEingabeFix(DbInfo dbVersion)
        {
            return ValreVio.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableEingabe());
        }

        public static TableDescription GetTableEingabeFix()
        {
            var table = new MeldaVex.DBConnection.TableDescription("Eingabe");

            table.SqlSelect = @"SELECT ID, WERT, TYP, KENNUNG
							FROM EINGABE";
            table.SqlInsert = @"INSERT INTO EINGABE (
							ID, WERT, TYP, KENNUNG)
							VALUES (
							@Id, @Wert, @Typ, @Kennung)";
            table.SqlUpdate = @"UPDATE EINGABE SET
							ID=@Id, WERT=@Wert, TYP=@Typ, KENNUNG=@Kennung
							WHERE ID=@Id";
            table.SqlDelete = @"DELETE FROM EINGABE WHERE ID=@Id";
            table.AutoGenerateChangeSql = true;

            table.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32));
            // @Wert is 255 for WERT varchar(255), @Typ is Int16 for the smallint TYP, and @Kennung
            // is 10 for KENNUNG varchar(10).
            table.Parameters.Add(new SqlParameterData("@Wert", System.Data.DbType.String, 255));
            table.Parameters.Add(new SqlParameterData("@Typ", System.Data.DbType.Int16));
            table.Parameters.Add(new SqlParameterData("@Kennung", System.Data.DbType.String, 10));

            table.ParameterCreated = true;
            return table;
        }

        /// <summary>
        /// EINGABE catalog. KENNUNG uses W$OBJNR_N, while the OBJEKT columns of DATEN and DOKUMENT
        /// use W$OBJNR. Only TYP, apart from ID, has the second flag clear.
        /// </summary>
        public static DsTable GetDsTableEingabe()
        {
            DsTable table = new DsTable("EINGABE");

            table.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", true, false, false, null));
            table.Properties.Add(new RecordProperty("WERT", "varchar", 255, "W$EINGABE", false, true, false, null));
            table.Properties.Add(new RecordProperty("TYP", "smallint", 2, "W$SHORTNUM", false, false, false, null));
            table.Properties.Add(new RecordProperty("KENNUNG", "varchar", 10, "W$OBJNR_N", false, true, false, null));

            return table;
        }
        #endregion
        #region Emission

        /// <summary>
        /// Emission description for one database: GetDsTableEmission's catalog is adapted by
        /// ConvertTable with dbVersion and stored as the SqlGenerator.
        /// </summary>
        public static MeldaVex.DBConnection.TableDescription GetTableEmission(DbInfo dbVersion)
        {
            MeldaVex.DBConnection.TableDescription table = new MeldaVex.DBConnection.TableDescription("Emission");
            table.SqlGenerator = ValreVio.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableEmission());

            table.AutoGenerateChangeSql = true;
            return table;
        }

        /// <summary>
        /// Uses the Emission catalog unconverted as SqlGenerator.
        /// </summary>
        public static TableDescription GetTableEmission()
        {
            TableDescription table = new TableDescription("Emission");
            table.SqlGenerator = GetDsTableEmission();
            table.AutoGenerateChangeSql = true;
            return table;
        }

        /// <summary>
        /// Builds the description with the parameterless GetTableEmission and returns
        /// ConvertTable's adaptation of it for dbVersion. This region has no literal-SQL builder,
        /// so this conversion always starts from the catalog-based description.
        /// </summary>
        public static TableDescription GetTableEmissionFix(DbInfo dbVersion)
        {
            return ValreVio.TablesEnhanced.TableFactoryLegacy.ConvertTable(dbVersion, GetTableEmission());
        }
        #endregion
    }
}
