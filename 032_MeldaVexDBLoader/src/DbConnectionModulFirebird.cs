/*
 * Opens Firebird connections built from DbParams and runs work in a transaction on a new
 * connection per call. ExecuteDbTransaction is the core: the scalar, fill and command helpers each
 * wrap one call in it, so each call gets its own connection and transaction. A connection that
 * fails to open is logged and yields false or a null result. EFbConnection wraps one FbConnection
 * and disposes it with itself.
 */
using System;
using System.Collections;
using FirebirdSql.Data.FirebirdClient;
using MeldaVex.DBConnection;
using MHSingleton;

namespace MeldaVex.DBLoader
{
    /// <summary>
    /// The Firebird connection of the program's database.
    /// </summary>
    public class EFbConnection : IDisposable
    {
        public EFbConnection(string connectionString)
        {
            Connection = new FbConnection(connectionString);
        }

        public FbConnection Connection { get; }

        public System.Data.ConnectionState State => Connection.State;

        public void Open() => Connection.Open();

        public FbTransaction BeginTransaction() => Connection.BeginTransaction();

        public FbCommand CreateCommand() => Connection.CreateCommand();

        public void Dispose() => Connection.Dispose();
    }

    /// <summary>
    /// IDbConnectionModul over FirebirdSql.Data.FirebirdClient.
    /// </summary>
    public class DbConnectionModulFirebird : IDbConnectionModul
    {
        public DbConnectionModulFirebird(DbParams dbParams)
        {
            DbParams = dbParams;
        }

        public DbParams DbParams { get; }

        public bool DataBaseLocked { get; set; }

        public static string GetConnectionStr(DbParams dbParams)
        {
            // An empty server name falls back to localhost, and the connection uses the UTF8
            // charset.
            var csb = new FbConnectionStringBuilder
            {
                DataSource = string.IsNullOrEmpty(dbParams.ServerName) ? "localhost" : dbParams.ServerName,
                Port = dbParams.Port,
                Database = dbParams.DbFile,
                UserID = dbParams.Username,
                Password = dbParams.GetPw(),
                Charset = "UTF8"
            };
            // The role is set only when one is given, so an empty role adds nothing to the string.
            if (!string.IsNullOrEmpty(dbParams.Role))
                csb.Role = dbParams.Role;
            return csb.ToString();
        }

        public IDataConnection OpenDataConnection()
        {
            return OpenDataConnection(DbParams);
        }

        public IDataConnection OpenDataConnection(DbParams dbParams)
        {
            try
            {
                var conn = new FbConnection(GetConnectionStr(dbParams));
                conn.Open();
                return new DataConnection(conn);
            }
            catch (Exception e)
            {
                // The exception is logged as an error and not rethrown; callers see only the null.
                SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error, null);
                return null;
            }
        }

        public bool ExecuteDbTransaction(Func<IDataTransaction, bool> work)
        {
            using (var conn = OpenDataConnection())
            {
                // With no connection, the work never runs and the call reports false.
                if (conn == null)
                    return false;
                using (var trans = conn.GetDataTransaction(false))
                {
                    bool ok = work(trans);
                    // When the work returns false, the transaction is rolled back before it is
                    // disposed.
                    if (!ok)
                        trans.Rollback();
                    return ok;
                }
            }
        }

        public object ExecuteScalar(TableDescription td)
        {
            object result = null;
            // The lambda always reports success, so result stays null when the connection fails or
            // the scalar itself is null.
            ExecuteDbTransaction(t => { result = t.ExecuteScalar(td); return true; });
            return result;
        }

        public object ExecuteScalar(string sql)
        {
            object result = null;
            ExecuteDbTransaction(t => { result = t.ExecuteScalar(sql); return true; });
            return result;
        }

        public bool QuickFill(TableDescription td, IList list)
        {
            return ExecuteDbTransaction(t => t.Fill(td, list));
        }

        public bool QuickExecuteCommand(SqlCommand cmd)
        {
            return ExecuteDbTransaction(t => t.ExecuteCommand(cmd));
        }
    }
}
