/*
 * Defines, in one TableCollection, the named table descriptions used for synchronisation: their
 * SELECT, condition, order and write statements plus typed parameters. It also exposes single SQL
 * statements as constants. These cover the CHANGES queue, LOG_TOSYNC entries, Anwender sync
 * markers and several stored procedures. CHANGES rows with State below 10 are the ones loaded. The
 * retry and catch-up statements move other state bands down by a fixed offset. The isPc flag only
 * changes the declared size of the CHANGES @Data parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using MeldaVex.DBConnection;

namespace JALVORO.Engine
{
    internal class TablesChanges : MeldaVex.DBConnection.TableCollection
    {
        /// <summary>
        /// Same text as SQL_APPLY_SYNC. Both address one LOG_TOSYNC row by the pair ID and IDRANGE.
        /// </summary>
        public const string SQL_UPDATE_LOG_TOSYNC = "UPDATE LOG_TOSYNC SET Status=@Status WHERE ID=@Id AND IDRANGE=@Idrange";
        public const string SQL_UPDATE_LOG_TOSYNC_CHAINED = "UPDATE LOG_TOSYNC SET Status=@Status, ChainedId=@ChainedId WHERE ID=@Id AND IDRANGE=@Idrange";
        public const string SQL_CHECKSYNCYEAR = "EXECUTE PROCEDURE CHECK_SYNCYEAR (@Idrange, @Jahr)";
        public const string SQL_REMOVE_CHANGES = "DELETE FROM CHANGES WHERE ID=@ChangeId";
        public const string SQL_DEL_SYNC = "DELETE FROM LOG_TOSYNC WHERE ID=@Id AND IDRANGE=@Idrange";
        public const string SQL_APPLY_SYNC = "UPDATE LOG_TOSYNC SET Status=@Status WHERE ID=@Id AND IDRANGE=@Idrange";
        public const string SQL_DEL_SYNC_IDRANGE = "DELETE FROM LOG_TOSYNC WHERE IDRANGE=@Idrange";
        public const string SQL_APPLY_NEWSYNC = "EXECUTE PROCEDURE APPLY_NEWSYNC (@Idrange, @Vonid, @Transid)";
        public const string SQL_CHECKANWENDER = "EXECUTE PROCEDURE CHECKANWENDER (@Idrange)";
        /// <summary>
        /// Reads the AKT_G counter of one Anwender, selected by Idrange.
        /// </summary>
        public const string SQL_GETNEXTID = "SELECT AKT_G FROM Anwender where IDRange = @Idrange";
        public const string SQL_REFRESH_OBJEKTSTATUS = "EXECUTE PROCEDURE REFRESH_OBJEKTSTATUS(NULL)";
        public const string SQL_REFRESH_TERMINSTATUS = "EXECUTE PROCEDURE REFRESH_TERMINSTATUS(NULL)";
        /// <summary>
        /// Shifts states 11–19 down by 10, e.g. 13 becomes 3, which brings those rows back under
        /// the CHANGES condition State&lt;10.
        /// </summary>
        public const string SQL_DATENAUFHOLEN = "UPDATE Changes SET State=State-10 WHERE State>10 AND State<20";
        public const string SQL_APPLY_GENERATORID = "UPDATE Anwender SET LastSync='now', AKT_CHANGE=@Changeid WHERE IDRANGE=@Idrange AND AKT_CHANGE<@Changeid";
        /// <summary>
        /// Mobile variant: sets AKT_CHANGE and AKT_G together, guarded by AKT_G instead of
        /// AKT_CHANGE.
        /// </summary>
        public const string SQL_APPLY_GENERATORIDFORMOBILE = "UPDATE Anwender SET LastSync='now', AKT_CHANGE=@Changeid, AKT_G=@Changeid WHERE IDRANGE=@Idrange AND AKT_G<@Changeid";
        /// <summary>
        /// States 101–109 drop by 80, e.g. 105 becomes 25, only while Cnt is below 10. The mobile
        /// variant allows Cnt below 5.
        /// </summary>
        public const string SQL_RETRYFOREIGNKEYS = "UPDATE Changes SET State=State-80 WHERE State>100 AND State<110 AND Cnt<10";
        public const string SQL_RETRYFOREIGNKEYS_MOBILE = "UPDATE Changes SET State=State-80 WHERE State>100 AND State<110 AND Cnt<5";
        /// <summary>
        /// States 91–99 drop by 70, e.g. 94 becomes 24, with the same Cnt limits of 10 on the PC
        /// and 5 on mobile.
        /// </summary>
        public const string SQL_RETRYDEADLOCKS = "UPDATE Changes SET State=State-70 WHERE State>90 AND State<100 AND Cnt<10";
        public const string SQL_RETRYDEADLOCKS_MOBILE = "UPDATE Changes SET State=State-70 WHERE State>90 AND State<100 AND Cnt<5";
        /// <summary>
        /// Moves LETZTEKEHRUNG only forward, or sets it while NULL. An older value leaves both it
        /// and STATUSID unchanged.
        /// </summary>
        public const string SQL_OBJEKT_LETZTEKEHRUNG = "UPDATE Objekt SET LETZTEKEHRUNG=@LetzteKehrung, STATUSID=@StatusId WHERE Nummer=@Objekt AND (LETZTEKEHRUNG IS NULL OR LETZTEKEHRUNG<@LetzteKehrung)";
        public const string SQL_SET_SERVER = "UPDATE Anwender SET Typ=2 WHERE Name=@Name";
        public const string SQL_PREPARESYNC = "EXECUTE PROCEDURE PREPARE_SYNC";
        public const string SQL_PREPARE_MOBILECLIENT = "EXECUTE PROCEDURE PREPARE_MOBILECLIENT(@CLIENTNAME, @JAHR, @DEVICEKEY, @TYP, @OPTIONS, @MITARBEITER, @INFO)";
        /// <summary>
        /// Static fields rather than constants. They move Typ '5' to '7' and '4' to '6' for one
        /// Idrange; any other Typ is left alone.
        /// </summary>
        public static string SQL_SET_ANDROID_SUSPENDED = "UPDATE Anwender SET Typ='7' WHERE Typ='5' AND IDRange=@Idrange";
        public static string SQL_SET_PC_SUSPENDED = "UPDATE Anwender SET Typ='6' WHERE Typ='4' AND IDRange=@Idrange";

        /// <summary>
        /// Each AddNewItem registers one description under the given key. The fields set on it
        /// afterwards define how that table is read and written.
        /// </summary>
        public TablesChanges(bool isPc)
		{
            var changes = base.AddNewItem("CHANGES");
            changes.SqlSelect = @"SELECT ID, TABID, TRANSID, STATE, ERRORMESS, REFERENZID, Cnt, DATA FROM CHANGES";
            // Only rows with State below 10 are loaded, in ID order. Updates write back State,
            // ErrorMess and Cnt by ID.
            changes.SqlCondition = @"WHERE State<10";
            changes.PrimaryKey = "ID";
            changes.SqlOrder = "ORDER BY ID";
            changes.SqlUpdate = "UPDATE Changes SET State=@State, ErrorMess=@ErrorMess, Cnt=@Cnt WHERE ID=@Id";
            changes.SqlInsert = @"INSERT INTO Changes (ID, TABID, TRANSID, STATE, REFERENZID, DATA)
                                          VALUES (@Id, @Tabid, @Transid, @State, @Referenzid, @Data)";
            changes.SqlDelete = "DELETE FROM Changes WHERE Id=@Id";
            changes.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
            changes.Parameters.Add(new SqlParameterData("@Tabid", DbType.Int16));
            changes.Parameters.Add(new SqlParameterData("@Transid", DbType.Int32));
            changes.Parameters.Add(new SqlParameterData("@State", DbType.Int16));
            changes.Parameters.Add(new SqlParameterData("@Cnt", DbType.Int16));
            changes.Parameters.Add(new SqlParameterData("@Referenzid", DbType.Int32));
            // The only place isPc matters: the @Data parameter gets size 0 on the PC and 32000
            // otherwise.
            changes.Parameters.Add(new SqlParameterData("@Data", DbType.String, isPc?0: 32000));
            changes.Parameters.Add(new SqlParameterData("@ErrorMess", DbType.String));

            TableDescription transid = base.AddNewItem("TRANSID");
            // Returns the highest LOG_ACTIVITIES ID below the BIS value that GetRange gives for
            // @Idrange, together with CURRENT_TRANSACTION.
            transid.SqlSelect = @"SELECT MAX(ID), CURRENT_TRANSACTION FROM LOG_ACTIVITIES
                            WHERE ID < (Select BIS FROM GetRange(@Idrange))";
            transid.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int32));

            TableDescription rewritestatus = base.AddNewItem("REWRITESTATUS");
            rewritestatus.SqlSelect = "Select ObjektID ID, Arbeitsstatus, Terminstatus FROM Objekt_Jahr WHERE Jahr=@Jahr";
            rewritestatus.Parameters.Add(new SqlParameterData("@Jahr", DbType.Int16));

            TableDescription logactivities = base.AddNewItem("LOGACTIVITIES");
            // Unsynced activities (LOG_TOSYNC Status 0) of one Idrange, with columns aliased to
            // the CHANGES names REFERENZID, State and DATA. bin_and(7, …) keeps the low three bits
            // of Activity_Mode, so a mode of 13 gives State 5.
            logactivities.SqlSelect = @"SELECT LA.ID, LA.LOGID REFERENZID, bin_and(7, LA.Activity_Mode) State, LA.TABID, LA.TRANSID, LA.KEYVALUE DATA, LT.TABNAME, LA.JAHR
                            FROM LOG_ACTIVITIES LA
                            JOIN LOG_TOSYNC LS ON LA.ID=LS.ID AND LS.Status=0 AND LS.IDRANGE=@IDrange
                            JOIN LOG_TABLES LT ON LA.TABID=LT.TABID";
            logactivities.SqlOrder = @"ORDER BY LS.ID";
            logactivities.PrimaryKey = "ID";
            logactivities.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int32));

            TableDescription logfields = base.AddNewItem("LOGFIELDS");
			// Plain field values of one logged record (LOGID) and table, from sync entry @Id
			// onward. They come only from unsynced entries of the given Idrange and are ordered by
			// the first column, LS.ID.
			logfields.SqlSelect = @"SELECT LS.ID, bin_and(7, LA.Activity_Mode) State, LF.FieldName, LF.NewValue
                                         FROM Log_Activities LA
                                         JOIN log_Fields LF ON LF.ID=LA.ID
                                         JOIN LOG_TOSYNC LS ON LA.ID=LS.ID AND LS.Status=0 AND LS.IDRANGE=@Idrange
                                         WHERE LA.LOGID=@Logid
                                         AND LS.ID>=@Id
                                         AND LA.TABID=@Tabid";
			logfields.SqlOrder = @"ORDER BY 1";
			logfields.PrimaryKey = "ID";
			logfields.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
			logfields.Parameters.Add(new SqlParameterData("@Logid", DbType.Int32));
			logfields.Parameters.Add(new SqlParameterData("@Tabid", DbType.Int32));
			logfields.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int32));

			TableDescription logblobfields = base.AddNewItem("LOGBLOBFIELDS");
			// Same query as LOGFIELDS, but reads log_BlobFields, with the same four parameters.
			logblobfields.SqlSelect = @"SELECT LS.ID, bin_and(7, LA.Activity_Mode) State, LF.FieldName, LF.NewValue
                             FROM Log_Activities LA
                             JOIN log_BlobFields LF ON LF.ID=LA.ID
                             JOIN LOG_TOSYNC LS ON LA.ID=LS.ID AND LS.Status=0 AND LS.IDRANGE=@Idrange
                             WHERE LA.LOGID=@Logid 
                             AND LS.ID>=@Id
                             AND LA.TABID=@Tabid";
			logblobfields.SqlOrder = @"ORDER BY 1";
			logblobfields.PrimaryKey = "ID";
			logblobfields.Parameters.Add(new SqlParameterData("@Id", DbType.Int32));
			logblobfields.Parameters.Add(new SqlParameterData("@Logid", DbType.Int32));
			logblobfields.Parameters.Add(new SqlParameterData("@Tabid", DbType.Int32));
			logblobfields.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int32));

            TableDescription server = base.AddNewItem("SERVER");
            // Active Anwender rows with IDRANGE 0.
            server.SqlSelect = "SELECT ID, NAME, Typ FROM ANWENDER WHERE Aktiv='J' AND IDRANGE=0";

            TableDescription options = base.AddNewItem("OPTIONS");
            options.SqlSelect = "SELECT ID, Name Kennung, Wert Text FROM Options WHERE Name='USERNAME'";

            TableDescription moptions = base.AddNewItem("MOBILEOPTIONS");
            // Every option whose name starts with "MOBILE", exposed as Kennung and Text.
            moptions.SqlSelect = "SELECT ID, Name Kennung, Wert Text FROM Options WHERE Name LIKE  'MOBILE%'";

            TableDescription dbversion = base.AddNewItem("OPTIONSDBVERSION");
            dbversion.SqlSelect = "SELECT ID, Name Kennung, Wert Text FROM Options";
            // Only the option row with ID 1.
            dbversion.SqlCondition = "WHERE ID=1";

            TableDescription rewritePool = base.AddNewItem("REWRITEPOOLLEISTUNG");
            // For @Jahr N, active Kehrbuch entries of year N-1 whose object belongs to a pool of
            // year N-1, joined with their Planleistung data.
            rewritePool.SqlSelect = @"SELECT K.KBID, P.Objekt, K.Jahr, K.Tarif, P.KehrungPlan, K.Kehrung, K.Mitarbeiter, K.Plantag, K.Kehrtag, K.Versuche,
                            K.Erschwernis, K.Brennstoff, K.Kehrinfo,
                            K.Stk, K.GM, K.Pauschale, K.Zuschlag, K.GebZuschlag, K.Planleistung,
                            K.Planmitarbeiter, P.LfdNr, P.Bezeichnung, P.Text, P.Rechnungstext, P.Jahresmodus, P.JahrNext,
                            P.Kunde, P.ParteiID, P.Rauchfang, P.Feuerstaette, P.LetzteKehrung,
                            P.KURZTEXT, P.TEXTFELD1, P.TEXTFELD2, P.TEXTFELD3, P.GRUPPE
                            FROM Kehrbuch K
                            JOIN Planleistung P ON K.Planleistung=P.ID
                            WHERE K.Aktiviert='J' AND K.Jahr=(@Jahr-1)
                            AND EXISTS (
                               SELECT * FROM PoolObjekt PO
                               JOIN Pool ON PO.PoolID=Pool.ID
                               WHERE PO.Objekt=P.Objekt AND Pool.Jahr=(@Jahr-1))";
            rewritePool.Parameters.Add(new SqlParameterData("@Jahr", DbType.Int16));

            TableDescription rewriteTermine = base.AddNewItem("REWRITETERMINLEISTUNG");
            // For @Jahr N, active Kehrbuch entries of year N-1 that have a linked Termin dated in
            // year N according to U_Year.
            rewriteTermine.SqlSelect = @"SELECT K.KBID, P.Objekt, K.Jahr, K.Tarif, P.KehrungPlan, K.Kehrung, K.Mitarbeiter, K.Plantag, K.Kehrtag, K.Versuche,
                            K.Erschwernis, K.Brennstoff, K.Kehrinfo,
                            K.Stk, K.GM, K.Pauschale, K.Zuschlag, K.GebZuschlag, K.Planleistung,
                            K.Planmitarbeiter, P.LfdNr, P.Bezeichnung, P.Text, P.Rechnungstext, P.Jahresmodus, P.JahrNext,
                            P.Kunde, P.ParteiID, P.Rauchfang, P.Feuerstaette, P.LetzteKehrung,
                            P.KURZTEXT, P.TEXTFELD1, P.TEXTFELD2, P.TEXTFELD3, P.GRUPPE
                            FROM Kehrbuch K
                            JOIN Planleistung P ON K.Planleistung=P.ID
                            JOIN Kehrbuch_Termin KT ON KT.KBID=K.KBID
                            JOIN  Termin T ON T.ID=KT.TerminID
                            WHERE K.Jahr=(@Jahr-1) and U_Year(T.Datum)=@Jahr AND K.Aktiviert='J'";
            rewriteTermine.Parameters.Add(new SqlParameterData("@Jahr", DbType.Int16));

            TableDescription script = base.AddNewItem("SCRIPT");
            script.SqlSelect = "SELECT ID, Typ, Data FROM Script";
            // Loads scripts with Typ from 20 to 100 inclusive. The delete removes every row of the
            // given Typ, not a single ID.
            script.SqlCondition = "WHERE Typ>=20 AND Typ<=100";
            script.SqlDelete = "DELETE FROM Script WHERE Typ=@Typ";
            script.Parameters.Add(new SqlParameterData("@Typ", DbType.Int32));


        }
    }
}
