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

        public System.Collections.Generic.List<SqlParameterData> Parameters { get; }
    }
}
