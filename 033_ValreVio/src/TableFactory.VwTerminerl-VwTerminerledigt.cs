/*
 * Builds the table descriptions for the VW_TERMINERL and VW_TERMINERLEDIGT views. Each DsTable
 * method lists the columns as RecordProperty entries with SQL type, size and a W$ name or empty
 * string. The TableDescription methods then either plug such a DsTable in as SqlGenerator,
 * optionally passed first through TableFactoryLegacy.ConvertTable for a given DbInfo, or carry
 * hand-written SELECT, INSERT, UPDATE and DELETE text with one named parameter per column.
 * GetDsTableVwTerminerledigt, the Fix SQL texts and the Fix parameter list name the same 36
 * columns in the same order, so a column change has to be made in each of them.
 */
using WNClassLibrary;
using ValreVio.TablesEnhanced;
using MeldaVex.DBConnection;
using System;
using System.Data;

namespace ValreVio
{
    public partial class TableFactory
    {
        /// <summary>
        /// Describes VW_TERMINERL with 49 columns: the 36 of VW_TERMINERLEDIGT plus STRINGFELD,
        /// RECHSTAT, ERLEDIGTREFERENZID and the ten columns from KATEGORIE to FORMULAR.
        /// </summary>
        public static DsTable GetDsTableVwTerminerl()
        {
            DsTable myTable = new DsTable("VW_TERMINERL");
            // Arguments run column name, SQL type, size, W$ name or empty string, three flags and
            // null. The first and third flags are false in every entry of this file. The second
            // flag is false here only for ID, DATUM, OBJEKT, HK, JAHR, ERLEDIGTID,
            // DATUMDURCHFUEHRUNG, TERMINID, KATEGORIE, SORTNR and DEFAULTPERIODE, and true for the
            // rest.
            myTable.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("HK", "char", 1, "W$BOOL_F", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("TERMINTYP", "smallint", 2, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("BEZEICHNUNG", "varchar", 255, "", false, true, false, null));
            // Text blobs (blob sub_type 1) give int.MaxValue as their size instead of a byte
            // count, as do the plain blob columns further down.
            myTable.Properties.Add(new RecordProperty("TEXT", "blob sub_type 1", int.MaxValue, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("ZEIT", "smallint", 2, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("REMINDER", "smallint", 2, "", false, true, false, null));
            // OBJEKT uses W$OBJNR with the second flag false while REFERENZ uses W$OBJNR_N with it
            // true; the W$SHORTNUM and W$SHORTNUM_N columns follow the same pairing.
            myTable.Properties.Add(new RecordProperty("REFERENZ", "varchar", 10, "W$OBJNR_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("REFERENZID", "integer", 4, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("PDFID", "integer", 4, "W$REFID", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("ARCHIVID", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
            // STRINGFELD appears only in this view; GetDsTableVwTerminerledigt has no such column.
            myTable.Properties.Add(new RecordProperty("STRINGFELD", "blob sub_type 1", int.MaxValue, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
            // PARTEIID has an empty W$ name here, but W$REFID in the VW_TERMINERLEDIGT
            // description.
            myTable.Properties.Add(new RecordProperty("PARTEIID", "integer", 4, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("MONAT", "smallint", 2, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("RECHID", "integer", 4, "W$REFID", false, true, false, null));
            // RECHSTAT is a one-character column that only VW_TERMINERL declares.
            myTable.Properties.Add(new RecordProperty("RECHSTAT", "char", 1, "", false, true, false, null));
            // ERLEDIGTID here uses W$ID with the second flag false, whereas the VW_TERMINERLEDIGT
            // description gives it W$REFID with the flag true.
            myTable.Properties.Add(new RecordProperty("ERLEDIGTID", "integer", 4, "W$ID", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("DURCHGEFUEHRT", "char", 1, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("DATUMDURCHFUEHRUNG", "timestamp", 8, "W$DATUM_NOW", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("DURCHGEFUEHRTVON", "char", 1, "W$GESELLE_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("ARBEITSZEIT", "smallint", 2, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("STATUSID", "integer", 4, "W$REFID", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("BEGINZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("ENDZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("BEMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("UNTERSCHRIFT", "blob", int.MaxValue, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("UNTERSCHRIFT2", "blob", int.MaxValue, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("UNTERSCHRIFT3", "blob", int.MaxValue, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("UTEXT", "blob sub_type 1", int.MaxValue, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("ZTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("ERLEDIGTREFERENZID", "integer", 4, "W$REFID", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("TERMINID", "integer", 4, "W$ID", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("AUFGABENID", "integer", 4, "", false, true, false, null));
            // KATEGORIE through FORMULAR exist only in this view, so the VW_TERMINERLEDIGT column
            // list, SQL texts and parameters do not include them.
            myTable.Properties.Add(new RecordProperty("KATEGORIE", "varchar", 40, "W$NAME", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("FARBE", "integer", 4, "W$FARBE", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("FARBEERLEDIGT", "integer", 4, "W$FARBE", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("MUSTERRECHNUNGID", "integer", 4, "W$REFID", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("TARIF", "varchar", 20, "W$TARNR_N", false, true, false, null));
            // SORTNR and DEFAULTPERIODE use W$SHORTNUM with the second flag false; the smallint
            // columns that use W$SHORTNUM_N, such as ARCHIVID, VONZEIT or OPTIONS, have it true.
            myTable.Properties.Add(new RecordProperty("SORTNR", "smallint", 2, "W$SHORTNUM", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("DEFAULTPERIODE", "smallint", 2, "W$SHORTNUM", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("DEFAULTTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("OPTIONS", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("FORMULAR", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
            return myTable;
        }

        /// <summary>
        /// Builds the VwTerminerledigt description from the DsTable and lets
        /// TableFactoryLegacy.ConvertTable adapt it to dbVersion. With Mobile set, RemoveField is
        /// called for LASTCHANGEID, a column this DsTable does not declare. The name
        /// VW_TERMINERLEDIGT then matches no case in the switch, so the DsTable comes back as
        /// built, with no TableId assigned.
        /// </summary>
        public static TableDescription GetTableVwTerminerledigt(DbInfo dbVersion)
        {
            TableDescription myTable = new TableDescription("VwTerminerledigt");
            // Overload resolution picks the DsTable variant of ConvertTable, which returns an
            // ISqlGenerator; that is the type assigned to SqlGenerator here.
            myTable.SqlGenerator = TableFactoryLegacy.ConvertTable(dbVersion, GetDsTableVwTerminerledigt());
            myTable.AutoGenerateChangeSql = true;
            return myTable;
        }

        /// <summary>
        /// Same as the DbInfo overload but without ConvertTable, so no mobile or version-based
        /// removal happens and the fresh DsTable itself becomes the SqlGenerator.
        /// </summary>
        public static TableDescription GetTableVwTerminerledigt()
        {
            TableDescription myTable = new TableDescription("VwTerminerledigt");
            myTable.SqlGenerator = GetDsTableVwTerminerledigt();
            myTable.AutoGenerateChangeSql = true;
            return myTable;
        }


  
        /// <summary>
        /// Converts the DsTable-backed description from GetTableVwTerminerledigt(), not the
        /// SQL-text description built by the parameterless overload below. In the TableDescription
        /// overload of ConvertTable, "VwTerminerledigt" upper-cased is VWTERMINERLEDIGT, which hits
        /// the default branch, so the same object is returned unchanged.
        /// </summary>
        public static TableDescription GetTableVwTerminerledigtFix(DbInfo dbVersion)
        {
            return TableFactoryLegacy.ConvertTable(dbVersion, GetTableVwTerminerledigt());
        }

        /// <summary>
        /// Describes the view through literal SQL instead of a DsTable. SELECT and INSERT list the
        /// 36 columns in the order of GetDsTableVwTerminerledigt, and each column gets a named
        /// parameter below.
        /// </summary>
        public static TableDescription GetTableVwTerminerledigtFix()
        {
            TableDescription myTable = new TableDescription("VwTerminerledigt");
            // With no WHERE or ORDER BY, the select covers every row of the view in whatever order
            // the database returns.
            myTable.SqlSelect = @"SELECT ID, DATUM, OBJEKT, HK, MITARBEITER, TERMINTYP, BEZEICHNUNG, TEXT, ZEIT, REFERENZ, REFERENZID, PDFID, ARCHIVID, VONZEIT, BISZEIT, REMINDER, PARTEIID, MONAT, JAHR, RECHID, TERMINID, ERLEDIGTID, AUFGABENID, DURCHGEFUEHRT, DATUMDURCHFUEHRUNG, DURCHGEFUEHRTVON, BEGINZEIT, ENDZEIT, ARBEITSZEIT, BEMERKUNG, UNTERSCHRIFT, UNTERSCHRIFT2, UNTERSCHRIFT3, UTEXT, ZTEXT, STATUSID
							FROM VW_TERMINERLEDIGT";

            // Each column binds to a parameter of the same name with only its first letter
            // capitalised, e.g. DATUMDURCHFUEHRUNG to @Datumdurchfuehrung; the column and VALUES
            // lists must stay in step position by position.
            myTable.SqlInsert = @"INSERT INTO VW_TERMINERLEDIGT (
							ID, DATUM, OBJEKT, HK, MITARBEITER, TERMINTYP, BEZEICHNUNG, TEXT, ZEIT, REFERENZ, REFERENZID, PDFID, ARCHIVID, VONZEIT, BISZEIT, REMINDER, PARTEIID, MONAT, JAHR, RECHID, TERMINID, ERLEDIGTID, AUFGABENID, DURCHGEFUEHRT, DATUMDURCHFUEHRUNG, DURCHGEFUEHRTVON, BEGINZEIT, ENDZEIT, ARBEITSZEIT, BEMERKUNG, UNTERSCHRIFT, UNTERSCHRIFT2, UNTERSCHRIFT3, UTEXT, ZTEXT, STATUSID)
							VALUES (
							@Id, @Datum, @Objekt, @Hk, @Mitarbeiter, @Termintyp, @Bezeichnung, @Text, @Zeit, @Referenz, @Referenzid, @Pdfid, @Archivid, @Vonzeit, @Biszeit, @Reminder, @Parteiid, @Monat, @Jahr, @Rechid, @Terminid, @Erledigtid, @Aufgabenid, @Durchgefuehrt, @Datumdurchfuehrung, @Durchgefuehrtvon, @Beginzeit, @Endzeit, @Arbeitszeit, @Bemerkung, @Unterschrift, @Unterschrift2, @Unterschrift3, @Utext, @Ztext, @Statusid)";

            // The SET list includes ID itself, and the text ends at WHERE without a condition of
            // its own; the DELETE below ends the same way.
            myTable.SqlUpdate = @"UPDATE VW_TERMINERLEDIGT SET
							ID=@Id, DATUM=@Datum, OBJEKT=@Objekt, HK=@Hk, MITARBEITER=@Mitarbeiter, TERMINTYP=@Termintyp, BEZEICHNUNG=@Bezeichnung, TEXT=@Text, ZEIT=@Zeit, REFERENZ=@Referenz, REFERENZID=@Referenzid, PDFID=@Pdfid, ARCHIVID=@Archivid, VONZEIT=@Vonzeit, BISZEIT=@Biszeit, REMINDER=@Reminder, PARTEIID=@Parteiid, MONAT=@Monat, JAHR=@Jahr, RECHID=@Rechid, TERMINID=@Terminid, ERLEDIGTID=@Erledigtid, AUFGABENID=@Aufgabenid, DURCHGEFUEHRT=@Durchgefuehrt, DATUMDURCHFUEHRUNG=@Datumdurchfuehrung, DURCHGEFUEHRTVON=@Durchgefuehrtvon, BEGINZEIT=@Beginzeit, ENDZEIT=@Endzeit, ARBEITSZEIT=@Arbeitszeit, BEMERKUNG=@Bemerkung, UNTERSCHRIFT=@Unterschrift, UNTERSCHRIFT2=@Unterschrift2, UNTERSCHRIFT3=@Unterschrift3, UTEXT=@Utext, ZTEXT=@Ztext, STATUSID=@Statusid
							WHERE ";

            myTable.SqlDelete = "DELETE FROM VW_TERMINERLEDIGT WHERE ";
            myTable.AutoGenerateChangeSql = true;

            // Parameter types follow the column types: integer to Int32, smallint to Int16,
            // timestamp to DateTime, char and varchar to String with the declared length (10, 1 or
            // 255), text blobs to String without a length, and plain blobs to Binary.
            myTable.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
            myTable.Parameters.Add(new SqlParameterData("@Datum", DbType.DateTime));
            myTable.Parameters.Add(new SqlParameterData("@Objekt", DbType.String, 10));
            myTable.Parameters.Add(new SqlParameterData("@Hk", DbType.String, 1));
            myTable.Parameters.Add(new SqlParameterData("@Mitarbeiter", DbType.String, 1));
            myTable.Parameters.Add(new SqlParameterData("@Termintyp", DbType.Int16));
            myTable.Parameters.Add(new SqlParameterData("@Bezeichnung", DbType.String, 255));
            // TEXT is a text blob, so its String parameter gets no length, unlike the varchar
            // columns; UTEXT below is handled the same way.
            myTable.Parameters.Add(new SqlParameterData("@Text", DbType.String));
            myTable.Parameters.Add(new SqlParameterData("@Zeit", DbType.Int16));
            myTable.Parameters.Add(new SqlParameterData("@Referenz", DbType.String, 10));
            myTable.Parameters.Add(new SqlParameterData("@Referenzid", DbType.Int32));
            myTable.Parameters.Add(new SqlParameterData("@Pdfid", DbType.Int32));
            myTable.Parameters.Add(new SqlParameterData("@Archivid", DbType.Int16));
            myTable.Parameters.Add(new SqlParameterData("@Vonzeit", DbType.Int16));
            myTable.Parameters.Add(new SqlParameterData("@Biszeit", DbType.Int16));
            myTable.Parameters.Add(new SqlParameterData("@Reminder", DbType.Int16));
            myTable.Parameters.Add(new SqlParameterData("@Parteiid", DbType.Int32));
            myTable.Parameters.Add(new SqlParameterData("@Monat", DbType.Int16));
            myTable.Parameters.Add(new SqlParameterData("@Jahr", DbType.Int16));
            myTable.Parameters.Add(new SqlParameterData("@Rechid", DbType.Int32));
            myTable.Parameters.Add(new SqlParameterData("@Terminid", DbType.Int32));
            myTable.Parameters.Add(new SqlParameterData("@Erledigtid", DbType.Int32));
            myTable.Parameters.Add(new SqlParameterData("@Aufgabenid", DbType.Int32));
            myTable.Parameters.Add(new SqlParameterData("@Durchgefuehrt", DbType.String, 1));
            myTable.Parameters.Add(new SqlParameterData("@Datumdurchfuehrung", DbType.DateTime));
            myTable.Parameters.Add(new SqlParameterData("@Durchgefuehrtvon", DbType.String, 1));
            myTable.Parameters.Add(new SqlParameterData("@Beginzeit", DbType.Int16));
            myTable.Parameters.Add(new SqlParameterData("@Endzeit", DbType.Int16));
            myTable.Parameters.Add(new SqlParameterData("@Arbeitszeit", DbType.Int16));
            myTable.Parameters.Add(new SqlParameterData("@Bemerkung", DbType.String, 255));
            // UNTERSCHRIFT to UNTERSCHRIFT3 are plain blob columns, so they bind as DbType.Binary
            // rather than String.
            myTable.Parameters.Add(new SqlParameterData("@Unterschrift", DbType.Binary));
            myTable.Parameters.Add(new SqlParameterData("@Unterschrift2", DbType.Binary));
            myTable.Parameters.Add(new SqlParameterData("@Unterschrift3", DbType.Binary));
            myTable.Parameters.Add(new SqlParameterData("@Utext", DbType.String));
            myTable.Parameters.Add(new SqlParameterData("@Ztext", DbType.String, 255));
            myTable.Parameters.Add(new SqlParameterData("@Statusid", DbType.Int32));
            // Set once the list holds all 36 parameters, one for each column in the SQL texts.
            myTable.ParameterCreated = true;

            return myTable;
        }

        /// <summary>
        /// Column list of VW_TERMINERLEDIGT that the non-Fix builders use as SqlGenerator. It is a
        /// 36-column subset of GetDsTableVwTerminerl, in a slightly different order, with PARTEIID
        /// and ERLEDIGTID described differently.
        /// </summary>
        public static DsTable GetDsTableVwTerminerledigt()
        {
            DsTable myTable = new DsTable("VW_TERMINERLEDIGT");
            myTable.Properties.Add(new RecordProperty("ID", "integer", 4, "W$ID", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("DATUM", "timestamp", 8, "W$DATUM_NOW", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("OBJEKT", "varchar", 10, "W$OBJNR", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("HK", "char", 1, "W$BOOL_F", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("MITARBEITER", "char", 1, "W$GESELLE_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("TERMINTYP", "smallint", 2, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("BEZEICHNUNG", "varchar", 255, "", false, true, false, null));
            // The text blob columns TEXT and UTEXT keep int.MaxValue as their size, as in the
            // VW_TERMINERL description.
            myTable.Properties.Add(new RecordProperty("TEXT", "blob sub_type 1", int.MaxValue, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("ZEIT", "smallint", 2, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("REFERENZ", "varchar", 10, "W$OBJNR_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("REFERENZID", "integer", 4, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("PDFID", "integer", 4, "W$REFID", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("ARCHIVID", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("VONZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("BISZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("REMINDER", "smallint", 2, "", false, true, false, null));
            // Here PARTEIID carries W$REFID, where the other view leaves the W$ name empty.
            myTable.Properties.Add(new RecordProperty("PARTEIID", "integer", 4, "W$REFID", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("MONAT", "smallint", 2, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("JAHR", "smallint", 2, "W$JAHR", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("RECHID", "integer", 4, "W$REFID", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("TERMINID", "integer", 4, "W$ID", false, false, false, null));
            // ERLEDIGTID uses W$REFID with the second flag true, while TERMINID right above keeps
            // W$ID with the flag false.
            myTable.Properties.Add(new RecordProperty("ERLEDIGTID", "integer", 4, "W$REFID", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("AUFGABENID", "integer", 4, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("DURCHGEFUEHRT", "char", 1, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("DATUMDURCHFUEHRUNG", "timestamp", 8, "W$DATUM_NOW", false, false, false, null));
            myTable.Properties.Add(new RecordProperty("DURCHGEFUEHRTVON", "char", 1, "W$GESELLE_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("BEGINZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("ENDZEIT", "smallint", 2, "W$SHORTNUM_N", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("ARBEITSZEIT", "smallint", 2, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("BEMERKUNG", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("UNTERSCHRIFT", "blob", int.MaxValue, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("UNTERSCHRIFT2", "blob", int.MaxValue, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("UNTERSCHRIFT3", "blob", int.MaxValue, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("UTEXT", "blob sub_type 1", int.MaxValue, "", false, true, false, null));
            myTable.Properties.Add(new RecordProperty("ZTEXT", "varchar", 255, "W$TEXTLARGE", false, true, false, null));
            // STATUSID is the last column here, matching the last parameter and the end of the SQL
            // column lists in the Fix overload.
            myTable.Properties.Add(new RecordProperty("STATUSID", "integer", 4, "W$REFID", false, true, false, null));
            return myTable;
        }

    }
}
