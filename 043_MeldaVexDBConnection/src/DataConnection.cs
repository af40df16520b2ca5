/*
 * Wraps an ADO.NET connection so callers can open transactions on it, then runs SQL inside such a
 * transaction to read rows into record objects and to write records back. SQL parameters are found
 * by scanning the text for @name tokens. Each value comes from the record when it has a value of
 * that name, otherwise from the given parameter list, and is converted for the database.
 * Exceptions are caught, kept in LastException and reported as false or null. Disposing the
 * transaction commits it unless Rollback ran first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;

namespace MeldaVex.DBConnection
{
    /// <summary>
    /// IDataConnection over an open ADO.NET connection (the Firebird one of
    /// DbConnectionModulFirebird).
    /// </summary>
    public class DataConnection : IDataConnection
    {
        public DataConnection(DbConnection connection)
        {
            Connection = connection;
        }

        public DbConnection Connection { get; }

        public IDataTransaction GetDataTransaction(bool readOnly)
        {
            return new DataTransaction(Connection, Connection.BeginTransaction());
        }

        public DataTable GetSchema(string collectionName)
        {
            return Connection.GetSchema(collectionName);
        }

        public void Dispose()
        {
            // Disposes the connection handed to the constructor, so transactions still using it
            // can no longer run commands.
            Connection.Dispose();
        }
    }

    /// <summary>
    /// A transaction that reads lists into records and writes records: parameters of the SQL are
    /// taken from the record's values of the same name, else from the table description.
    /// Commits when disposed unless rolled back.
    /// </summary>
    public class DataTransaction : IWorkingDataTransaction
    {
        private static readonly Regex ParamPattern = new Regex(@"@(\w+)");
        private readonly DbConnection connection;
        private DbTransaction transaction;
        /// <summary>
        /// The cached transaction number, fetched on the first read of TransId.
        /// </summary>
        private int? transId;

        public DataTransaction(DbConnection connection, DbTransaction transaction)
        {
            this.connection = connection;
            this.transaction = transaction;
        }

        public Exception LastException { get; private set; }

        public int TransId
        {
            get
            {
                // If the query fails, ExecuteScalar returns null, Convert.ToInt32(null) gives 0,
                // and 0 is cached for the life of this object.
                if (transId == null)
                    transId = Convert.ToInt32(ExecuteScalar("SELECT CURRENT_TRANSACTION FROM RDB$DATABASE"));
                return transId.Value;
            }
        }

        #region Commands

        private DbCommand CreateCommand(string sql, IRecBase record, IEnumerable<SqlParameterData> parameters)
        {
            var cmd = connection.CreateCommand();
            cmd.Transaction = transaction;
            cmd.CommandText = sql;
            var rec = record as RecordBase;
            var given = parameters?.ToList() ?? new List<SqlParameterData>();
            // Names are deduplicated case-insensitively. Both "@Id" and "@ID" give one parameter,
            // spelled as the first one found.
            foreach (var name in ParamPattern.Matches(sql).Cast<Match>().Select(m => m.Groups[1].Value)
                         .Distinct(StringComparer.OrdinalIgnoreCase))
            {
                object value;
                // A record value wins over a given parameter. Given names are matched with the "@"
                // prefix, and a name found in neither place becomes DBNull.
                if (rec != null && rec.HasValue(name))
                    value = rec.GetValue(name);
                else
                    value = given.FirstOrDefault(p => string.Equals(p.Name, "@" + name, StringComparison.OrdinalIgnoreCase))?.Value;
                var p = cmd.CreateParameter();
                p.ParameterName = "@" + name;
                p.Value = ToDbValue(value);
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        /// <summary>
        /// bool as 'J'/'N', enums as numbers, null as DBNull.
        /// </summary>
        internal static object ToDbValue(object value)
        {
            // Examples: null gives DBNull, true gives "J", an enum member with value 3 gives 3,
            // and a string passes through unchanged.
            if (value == null)
                return DBNull.Value;
            if (value is bool b)
                return b ? "J" : "N";
            if (value.GetType().IsEnum)
                return Convert.ToInt32(value);
            return value;
        }

        /// <summary>
        /// Turns any exception into false. With ignoreError the exception is dropped without
        /// replacing LastException, and a success does not clear it, so LastException may hold an
        /// earlier failure.
        /// </summary>
        private bool Run(Func<bool> action, bool ignoreError = false)
        {
            try
            {
                return action();
            }
            catch (Exception e)
            {
                if (!ignoreError)
                    LastException = e;
                return false;
            }
        }

        public bool ExecuteCommand(SqlCommand cmd)
        {
            return ExecuteCommand(cmd, false);
        }

        public bool ExecuteCommand(SqlCommand cmd, bool ignoreError)
        {
            return Run(() =>
            {
                using (var c = CreateCommand(cmd.Sql, null, cmd.Parameters))
                    c.ExecuteNonQuery();
                return true;
            }, ignoreError);
        }

        public object ExecuteScalar(string sql)
        {
            object result = null;
            Run(() =>
            {
                using (var c = CreateCommand(sql, null, null))
                    result = c.ExecuteScalar();
                return true;
            });
            // A failure and a database NULL both return null; only LastException tells them apart.
            return result is DBNull ? null : result;
        }

        public object ExecuteScalar(TableDescription td)
        {
            object result = null;
            Run(() =>
            {
                using (var c = CreateCommand(td.GetSelectText(), null, td.Parameters))
                    result = c.ExecuteScalar();
                return true;
            });
            return result is DBNull ? null : result;
        }

        #endregion

        #region Reading

        public bool Fill(TableDescription td, IList list)
        {
            return Fill(td, list, null);
        }

        public bool Fill<T>(TableDescription td, RecordList<T> list) where T : RecordBase
        {
            return Fill(td, list, null);
        }

        public bool Fill(TableDescription td, IList list, Action<RecordBase> onLoad)
        {
            return Run(() =>
            {
                var recList = list as RecordList;
                // The item type is taken from a RecordList's ItemType first, then td.RecordType,
                // then the T of an IList<T> the list implements. It must derive from RecordBase
                // and have a parameterless constructor; otherwise creation throws and Fill returns
                // false.
                Type recType = recList?.ItemType ?? td.RecordType ?? GetItemType(list);
                using (var cmd = CreateCommand(td.GetSelectText(), null, td.Parameters))
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var rec = (RecordBase)Activator.CreateInstance(recType);
                        LoadRecord(rec, reader, td);
                        // Rows read before a failure stay in the list. onLoad sees each record
                        // only after it has been added.
                        if (recList != null)
                            recList.AddLoaded(rec);
                        else
                            list.Add(rec);
                        onLoad?.Invoke(rec);
                    }
                }
                return true;
            });
        }

        private static Type GetItemType(IList list)
        {
            var type = list.GetType();
            var listType = type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>));
            // Gives null for a list without IList<T>, such as an ArrayList. CreateInstance then
            // throws, and Fill returns false.
            return listType?.GetGenericArguments()[0];
        }

        /// <summary>
        /// Hands each column to the record (or, from a sub table's first column on, to a new
        /// sub-record), then finishes the record as loaded and unchanged.
        /// </summary>
        internal static void LoadRecord(RecordBase rec, IDataReader reader, TableDescription td)
        {
            rec.Table = td;
            RecordBase target = rec;
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i).ToUpper();
                var sub = td.SubTables.FirstOrDefault(s => string.Equals(s.FirstFieldName, name, StringComparison.OrdinalIgnoreCase));
                // From a column named as a sub table's FirstFieldName on, columns go to a new
                // sub-record until the next sub table starts. With ID, NAME, ADR_ID, STREET and a
                // sub table starting at ADR_ID, ID and NAME go to rec, and ADR_ID and STREET go to
                // the sub-record. A sub table without a RecordType keeps the current target.
                if (sub != null && sub.RecordType != null)
                {
                    target = (RecordBase)Activator.CreateInstance(sub.RecordType);
                    target.Table = sub;
                    rec.AddSubRecord(sub.Tablename, target);
                }
                target.LoadProperty(reader, name, i);
            }
            // Runs only after every column has been handed over.
            rec.InternalAfterLoaded(reader);
        }

        #endregion

        #region Writing

        /// <summary>
        /// Writes one record as its state says, then the table's extra statements for that state.
        /// </summary>
        public bool PostUpdates(TableDescription td, IRecBase record)
        {
            return Run(() =>
            {
                // When DoBeforePost returns false, nothing is written, yet the post still counts
                // as a success.
                if (record is RecordBase rb && !rb.DoBeforePost(this))
                    return true;
                string sql = td.GetChangeText(record);
                // An empty change text skips the main statement, but the extra statements for the
                // state still run.
                if (!string.IsNullOrEmpty(sql))
                {
                    using (var cmd = CreateCommand(sql, record, td.Parameters))
                        cmd.ExecuteNonQuery();
                }
                // Extra statements are filtered by the record's UpdateState and optional
                // Condition, then run in ascending Order. A failure stops the rest, and statements
                // that already ran stay in the open transaction.
                foreach (var exec in td.SqlExecute.Where(x => x.State == record.UpdateState &&
                                                               (x.Condition == null || x.Condition(record)))
                             .OrderBy(x => x.Order))
                {
                    using (var cmd = CreateCommand(exec.Sql, record, td.Parameters))
                        cmd.ExecuteNonQuery();
                }
                return true;
            });
        }

        public bool LockRecord(IRecBase record)
        {
            var table = (record as RecordBase)?.Table?.Tablename;
            // Without a table name, nothing is locked, false is returned, and LastException is
            // left unchanged.
            if (string.IsNullOrEmpty(table))
                return false;
            return Run(() =>
            {
                // The record supplies @Id. Firebird's WITH LOCK keeps the row locked until this
                // transaction ends.
                using (var cmd = CreateCommand("SELECT ID FROM " + table + " WHERE ID=@Id WITH LOCK", record, null))
                    cmd.ExecuteScalar();
                return true;
            });
        }

        public bool PostUpdates(RecordBase record)
        {
            if (record?.Table == null || !PostUpdates(record.Table, record))
                return false;
            // AcceptChanges runs only after a successful write, so a failed post leaves the
            // record's pending changes in place for a retry.
            record.AcceptChanges();
            return true;
        }

        public bool PostUpdates(RecordList list)
        {
            return list.Post(this);
        }

        #endregion

        public void Rollback()
        {
            if (transaction == null)
                return;
            transaction.Rollback();
            transaction.Dispose();
            // Setting the field to null turns a later Dispose into a no-op, so rolled-back work is
            // never committed.
            transaction = null;
        }

        public void Dispose()
        {
            if (transaction == null)
                return;
            // A using block therefore commits even when it is left by an exception, unless
            // Rollback was called first.
            transaction.Commit();
            transaction.Dispose();
            transaction = null;
        }
    }
}
