using System;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
    /// <summary>
    /// Opens connections to the program's database and runs quick one-transaction jobs.
    /// </summary>
    public interface IDbConnectionModul
    {
        bool DataBaseLocked { get; }

        /// <summary>Opens a connection to the program's database; null when that fails.</summary>
        IDataConnection OpenDataConnection();

        /// <summary>Opens a connection to another database; null when that fails.</summary>
        IDataConnection OpenDataConnection(DbParams dbParams);

        object ExecuteScalar(TableDescription td);

        object ExecuteScalar(string sql);

        bool QuickFill(TableDescription td, System.Collections.IList list);

        bool QuickExecuteCommand(SqlCommand cmd);

        /// <summary>Runs work in one transaction; rolled back when it returns false.</summary>
        bool ExecuteDbTransaction(Func<IDataTransaction, bool> work);
    }

    public interface IDbPlattformAdapter : WNClassLibrary.IPlattformAdapter
    {
        IDbConnectionModul DbConn { get; }

        IDevInfo DevInfo { get; }
    }
}
