using System;
using System.Collections;
using System.Data;

namespace MeldaVex.DBConnection
{
    /// <summary>
    /// An open database connection.
    /// </summary>
    public interface IDataConnection : IDisposable
    {
        /// <summary>
        /// Starts a transaction; it commits when disposed unless rolled back.
        /// </summary>
        IDataTransaction GetDataTransaction(bool readOnly);

        DataTable GetSchema(string collectionName);
    }

    /// <summary>
    /// A transaction: reads lists, writes records and runs statements. Failures are reported by
    /// the result and LastException, not thrown.
    /// </summary>
    public interface IDataTransaction : IDisposable
    {
        Exception LastException { get; }

        int TransId { get; }

        bool Fill(TableDescription td, IList list);

        bool Fill(TableDescription td, IList list, Action<RecordBase> onLoad);

        bool Fill<T>(TableDescription td, RecordList<T> list) where T : RecordBase;

        bool ExecuteCommand(SqlCommand cmd);

        bool ExecuteCommand(SqlCommand cmd, bool ignoreError);

        object ExecuteScalar(string sql);

        object ExecuteScalar(TableDescription td);

        bool PostUpdates(TableDescription td, IRecBase record);

        bool PostUpdates(RecordList list);

        /// <summary>Writes one record with the statements of its own table.</summary>
        bool PostUpdates(RecordBase record);

        void Rollback();

        /// <summary>Locks the record's row for this transaction; false when another one holds it.</summary>
        bool LockRecord(IRecBase record);
    }

    /// <summary>
    /// The transaction a record is posted in (DoBeforePost).
    /// </summary>
    public interface IWorkingDataTransaction : IDataTransaction
    {
    }
}

namespace MeldaVex.DBConnection
{
    public static class DataTransactionExtensions
    {
        /// <summary>Writes a record given by its interface (a person holder) as its state says.</summary>
        public static bool PostUpdates(this IDataTransaction trans, IRecBase record)
        {
            return record is RecordBase rb && trans.PostUpdates(rb);
        }

        /// <summary>Reads the list, handing each loaded record to onLoad.</summary>
        public static bool Fill<T>(this IDataTransaction trans, TableDescription td, RecordList<T> list, Action<T> onLoad) where T : RecordBase
        {
            return trans.Fill(td, list, r => onLoad((T)r));
        }
    }
}
