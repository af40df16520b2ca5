/*
 * Builds a SQLite database file for one year from a Firebird database. ExecuteDataPump copies the
 * template PVellefen.db from the application directory to the configured temp path, opens it and
 * reads its DumpSQL table into pumpTables. Each entry pairs a target table name with a Firebird
 * select. FillPVellefen opens Firebird, runs PREPARE_MOBILECHIM with the year, and has each entry
 * copy its rows into the SQLite table of the same name, in DumpSQL ID order. On success DumpSQL is
 * dropped, the file is vacuumed and closed, and its path is exposed in DbFileName; every step
 * shares the one SQLite connection field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SQLite;
using FirebirdSql.Data.FirebirdClient;
using MHSingleton;
using WNClassLibrary;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.PlattformExtensions;

namespace WNDataPump
{
    public class DataPumpPVellefen : DataModulBase
    {
        /// <summary>
        /// Names both the template in the application directory and the copy in the temp path; each
        /// run overwrites the copy.
        /// </summary>
        private const string DBNAME = "PVellefen.db";

        private StatusEventHandler sh;
        /// <summary>
        /// Filled by FillDumpTable and consumed by FillPVellefen, so it stays empty unless the
        /// connection step succeeded.
        /// </summary>
        private readonly List<DataTablePumpParam> pumpTables;
        /// <summary>
        /// Opened by ConnectToPVellefen and used by FillDumpTable, FillPVellefen and
        /// ShrinkSqLiteDatabase; ExecuteDataPump closes it on the success path and the fill-failure
        /// path.
        /// </summary>
        private SQLiteConnection sqliteConnection;

        /// <summary>
        /// Resolved on first use and cached; may be null, so every use calls it with ?.
        /// </summary>
        protected StatusEventHandler Sh => sh ?? (sh = Ctrl.DataProvider.GetDataModul(nameof(StatusEventHandler)) as StatusEventHandler);

        /// <summary>
        /// Set only after a successful run, so a failed run leaves the earlier value, or null.
        /// </summary>
        public string DbFileName { get; private set; }

        public DataPumpPVellefen(DbController cont) : base(cont)
        {
            pumpTables = new List<DataTablePumpParam>();
        }

        #region public Methoden

        /// <summary>
        /// Returns true only when the copy, the connection, the DumpSQL read and the fill of every
        /// table not marked IgnoreErrors succeed. jahr goes both to the preparing procedure and to
        /// every table select.
        /// </summary>
        public bool ExecuteDataPump(int jahr)
        {
            string pVellefenFile = CopyPchimToWorkDir();
            if (!string.IsNullOrEmpty(pVellefenFile))
            {
                if (ConnectToPVellefen(pVellefenFile))
                {
                    // A failed fill closes the SQLite connection and returns without a status
                    // message here; FillPVellefen has already reported which table failed.
                    if (!FillPVellefen(jahr))
                    {
                        sqliteConnection.Close();
                        return false;
                    }
                    // Runs before Close because dropping DumpSQL and vacuuming need the open
                    // connection; a failure here is only logged and the result stays true.
                    ShrinkSqLiteDatabase();
                    sqliteConnection.Close();
                    DbFileName = pVellefenFile;
                    Sh?.InvokeStatusChanged(this, new StatusChangedEventArgs(1108, "Datenbank erfolgreich erstellt"));
                    return true;
                }

                Sh?.InvokeStatusChanged(this, new StatusChangedEventArgs(-1108, $"FEHLER:  Verbindung auf Datenbankfile {pVellefenFile} NICHT möglich!"));
            }

            // Also reached when the copy failed, in which case pVellefenFile is null and the message
            // shows an empty name.
            Sh?.InvokeStatusChanged(this, new StatusChangedEventArgs(-1108, $"FEHLER:  Datenbankfile {pVellefenFile} NICHT vorhanden!"));
            return false;
        }

        #endregion

        #region private Methoden

        /// <summary>
        /// Removes DumpSQL, which only drives the pump, then compacts the file. VACUUM comes after
        /// the commit because SQLite does not allow it inside an open transaction.
        /// </summary>
        private void ShrinkSqLiteDatabase()
        {
            try
            {
                using (SQLiteTransaction tr = sqliteConnection.BeginTransaction())
                {
                    SQLiteCommand cmd = sqliteConnection.CreateCommand();
                    cmd.Transaction = tr;
                    cmd.CommandText = "DROP TABLE DumpSQL";
                    cmd.ExecuteNonQuery();
                    tr.Commit();
                }
                IDbCommand c2 = sqliteConnection.CreateCommand();
                c2.CommandText = "VACUUM";
                c2.ExecuteNonQuery();
            }
            catch (Exception e) {  SingletonProvider<MhErrorLogger>.Instance.Add(e); }
        }

        private bool ConnectToPVellefen(string pVellefenFile)
        {
            try
            {
                sqliteConnection = new SQLiteConnection($"Data Source = {pVellefenFile}");
                sqliteConnection.Open();
                // An open connection alone is not success: the result is also false when DumpSQL
                // cannot be read.
                if (sqliteConnection.State == ConnectionState.Open)
                    return FillDumpTable(sqliteConnection);
            }
            catch (Exception e) {  SingletonProvider<MhErrorLogger>.Instance.Add(e); }
            return false;
        }

        /// <summary>
        /// Reads DumpSQL ordered by ID, so tables are filled in that order. pumpTables is cleared
        /// first, so calling this again on one instance replaces the earlier entries. An
        /// empty DumpSQL still returns true and leads to a database with no filled tables.
        /// </summary>
        private bool FillDumpTable(SQLiteConnection conn)
        {
            try
            {
                using (SQLiteTransaction trans = conn.BeginTransaction())
                {
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.Transaction = trans;
                    // DataTablePumpParam reads these four columns by position, 0 to 3, so their
                    // order matters.
                    cmd.CommandText = "SELECT ID, TableName, FBSQL, IgnoreErr FROM DumpSQL ORDER BY ID";
                    using (SQLiteDataReader dReader = cmd.ExecuteReader())
                    {
                        pumpTables.Clear();
                        while (dReader.Read())
                        {
                            DataTablePumpParam p = new DataTablePumpParam(dReader);
                            pumpTables.Add(p);
                        }
                    }

                    return true;
                }
            }
            catch (Exception e) {  SingletonProvider<MhErrorLogger>.Instance.Add(e); }
            return false;
        }

        /// <summary>
        /// Opens its own Firebird connection, disposed at the end of the using block. A failing
        /// table stops the loop with false unless its IgnoreErrors flag is set. Each table commits
        /// its own SQLite transaction, so tables filled earlier stay in the file.
        /// </summary>
        private bool FillPVellefen(int jahr)
        {
            try
            {
                using (var fbConnection = new EFbConnection(DbConnectionModulFirebird.GetConnectionStr(DevInfo.Config.DbParams)))
                {
                    fbConnection.Open();
                    if (fbConnection.State != ConnectionState.Open)
                        return false;
                    // Runs once, before any table select; its errors are only logged, so the pump
                    // continues even if the procedure failed.
                    PrepareFbDatabase(fbConnection, jahr);

                    foreach (DataTablePumpParam p in pumpTables)
                    {
                        Sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Neue AppVellefen-Datenbank erstellen", ZusatzInfo = $"{p.Id} - {p.Table}" });
                        if (!p.FillTable(fbConnection, sqliteConnection, jahr))
                        {
                            // The OK message below is skipped as well, so an ignored failure
                            // leaves no OK entry for that table.
                            if (p.IgnoreErrors)
                                continue;
                            Sh?.SendErrorMsg(this, new StatusChangedEventArgs
                            {
                                MessId = 2003,
                                Message = "Fehler beim Erstellen der AppVellefen-Datenbank ",
                                ZusatzInfo = $"{p.Id} - {p.Table} - {p.Error}"
                            });
                            return false;
                        }
                        Sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Neue AppVellefen-Datenbank erstellen", ZusatzInfo = $"{p.Table} - OK" });
                    }

                    Sh?.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Neue AppVellefen-Datenbank erstellen", ZusatzInfo = "Appchim-Datenbank erfolgreich angelegt" });
                    return true;
                }
            }
            catch (Exception e) { SingletonProvider<MhErrorLogger>.Instance.Add(e); }
            return false;
        }

        private void PrepareFbDatabase(EFbConnection fbConnection, int jahr)
        {
            try
            {
                using (IDbTransaction fbTrans = fbConnection.BeginTransaction())
                {
                    IDbCommand fbCommand = fbConnection.CreateCommand();
                    fbCommand.Transaction = fbTrans;
                    fbCommand.CommandText = "EXECUTE PROCEDURE PREPARE_MOBILECHIM(@Jahr)";
                    FbParameter fbParam = new FbParameter("@Jahr", FbDbType.Integer) { Value = jahr };
                    fbCommand.Parameters.Add(fbParam);
                    fbCommand.ExecuteNonQuery();
                    fbTrans.Commit();
                }
            }
            catch (Exception e) {  SingletonProvider<MhErrorLogger>.Instance.Add(e); }
        }

        /// <summary>
        /// Returns the path of the copy, or null when copying throws or the target is missing
        /// afterwards.
        /// </summary>
        private string CopyPchimToWorkDir()
        {
            try
            {
                string appDir = MHWinExtensions.GetApplicationPath();
                string sourceFile = Path.Combine(appDir, DBNAME);
                string destFile = Path.Combine(Ctrl.PlattformAdapter.Configuration.TempPath, DBNAME);
                File.Copy(sourceFile, destFile, true);
                if (File.Exists(destFile))
                    return destFile;

            }
            catch (Exception e) {  SingletonProvider<MhErrorLogger>.Instance.Add(e); }
            return null;
        }

        #endregion
 
    }
}
