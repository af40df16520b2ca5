using System;
using System.Data;

namespace MeldaVex.DBConnection
{
    /// <summary>
    /// A named SQL parameter (name with '@'), its type and value.
    /// </summary>
    public class SqlParameterData
    {
        public SqlParameterData(string name, DbType dbType)
        {
            Name = name;
            DbType = dbType;
        }

        public SqlParameterData(string name, DbType dbType, int size) : this(name, dbType)
        {
            Size = size;
        }

        public SqlParameterData(string name, DbType dbType, object value) : this(name, dbType)
        {
            Value = value;
        }

        /// <summary>A parameter whose type the provider takes from the value.</summary>
        public SqlParameterData(string name, object value)
        {
            Name = name;
            DbType = DbType.Object;
            Value = value;
        }

        public SqlParameterData(string name, DbType dbType, int size, object value) : this(name, dbType, size)
        {
            Value = value;
        }

        public string Name { get; set; }

        public DbType DbType { get; set; }

        public int Size { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// An extra statement run when a record in the given state is posted, in order; cond may
    /// hold it back for a record.
    /// </summary>
    public class SqlExecute
    {
        public SqlExecute(string sql, RecordBase.UpdateStates state, int order, Func<IRecBase, bool> cond = null)
        {
            Sql = sql;
            State = state;
            Order = order;
            Condition = cond;
        }

        public string Sql { get; }

        public RecordBase.UpdateStates State { get; }

        public int Order { get; }

        public Func<IRecBase, bool> Condition { get; }
    }

    /// <summary>
    /// A statement with its parameters.
    /// </summary>
    public class SqlCommand
    {
        public SqlCommand(string sql)
        {
            Sql = sql;
            Parameters = new System.Collections.Generic.List<SqlParameterData>();
        }

        public string Sql { get; set; }

        /// <summary>A statement whose failure does not fail its batch.</summary>
        public SqlCommand(string sql, bool ignoreError) : this(sql)
        {
            IgnoreError = ignoreError;
        }

        public System.Collections.Generic.List<SqlParameterData> Parameters { get; }

        public bool IgnoreError { get; set; }

        /// <summary>Not written to the command queue of the sync.</summary>
        public bool OmitCommandQueue { get; set; }

        /// <summary>The statement failed when it last ran.</summary>
        public bool CausedError { get; set; }

        public void ChangeSql(string sql)
        {
            Sql = sql;
        }
    }
}
