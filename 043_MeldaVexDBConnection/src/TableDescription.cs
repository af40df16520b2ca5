using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MeldaVex.DBConnection
{
    /// <summary>
    /// How a table is read and written: the SQL texts (given, or made from a layout), the
    /// parameters, detail tables (own lists) and sub tables (joined columns of one row).
    /// </summary>
    public class TableDescription
    {
        private readonly List<SqlParameterData> parameters = new List<SqlParameterData>();
        private short tableId;

        public TableDescription(string name)
        {
            Tablename = name;
            DetailTables = new List<TableDescription>();
            SubTables = new List<TableDescription>();
            SqlExecute = new List<SqlExecute>();
        }

        public string Tablename { get; set; }

        public string SqlSelect { get; set; }

        public string SqlInsert { get; set; }

        public string SqlUpdate { get; set; }

        public string SqlDelete { get; set; }

        /// <summary>WHERE part added to the select, with @parameters.</summary>
        public string SqlCondition { get; set; }

        public string SqlOrder { get; set; }

        /// <summary>The key column of the table.</summary>
        public string PrimaryKey { get; set; }

        /// <summary>The layout the SQL is made from.</summary>
        public ISqlGenerator SqlGenerator { get; set; }

        /// <summary>INSERT, UPDATE and DELETE are made from the SqlGenerator.</summary>
        public bool AutoGenerateChangeSql { get; set; }

        /// <summary>The SELECT is made from the SqlGenerator; a given SqlSelect always wins here.</summary>
        public bool AutoGenerateSelectSql { get; set; }

        /// <summary>The list of parameters is complete as given.</summary>
        public bool ParameterCreated { get; set; }

        /// <summary>Sync id of the table (LOG_TABLES/CHANGES); the layout's when none is set here.</summary>
        public short TableId
        {
            get { return tableId != 0 ? tableId : (SqlGenerator?.TableId ?? (short)0); }
            set { tableId = value; }
        }

        /// <summary>Record class of the rows, where the list does not name it.</summary>
        public Type RecordType { get; set; }

        /// <summary>Extra statements run on post.</summary>
        public List<SqlExecute> SqlExecute { get; }

        public List<TableDescription> DetailTables { get; }

        public List<TableDescription> SubTables { get; }

        /// <summary>Sub table: its columns start at this column.</summary>
        public string FirstFieldName { get; set; }

        /// <summary>Sub table: prefix of its column names.</summary>
        public string FieldPrefix { get; set; }

        /// <summary>Index of the first column that belongs to this table in a joined row.</summary>
        public int FirstFieldIndex { get; set; }

        /// <summary>At most this many rows are read (SELECT FIRST n); 0 reads all.</summary>
        public int Limit { get; set; }

        /// <summary>The database version and region the statements are made for.</summary>
        public DbInfo DbInfo { get; set; }

        /// <summary>Free value of the table's user.</summary>
        public object Tag { get; set; }

        /// <summary>
        /// Posts of this table are to log no change. The data layer here writes no change log (the
        /// database's triggers do), so nothing reads it.
        /// </summary>
        public bool SuppressChangeLog { get; set; }

        /// <summary>
        /// The parameters; for a layout without a complete list, one per column is added.
        /// </summary>
        public List<SqlParameterData> Parameters
        {
            get
            {
                if (!ParameterCreated && SqlGenerator != null)
                {
                    foreach (var p in SqlGenerator.Properties)
                    {
                        if (FindParameter("@" + p.Name) == null)
                            parameters.Add(new SqlParameterData("@" + p.Name, GetDbType(p.SqlType), p.Size));
                    }
                    ParameterCreated = true;
                }
                return parameters;
            }
        }

        private SqlParameterData FindParameter(string name)
        {
            return parameters.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The parameter of that name (any case); made when missing, e.g. for a condition.
        /// </summary>
        public SqlParameterData GetParameterByName(string name)
        {
            var p = Parameters.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
            if (p == null)
            {
                p = new SqlParameterData(name, DbType.Object);
                parameters.Add(p);
            }
            return p;
        }

        public void RemoveField(string name)
        {
            SqlGenerator?.RemoveField(name);
            parameters.RemoveAll(p => string.Equals(p.Name, "@" + name, StringComparison.OrdinalIgnoreCase));
        }

        public void AddDetailTable(TableDescription table)
        {
            DetailTables.Add(table);
        }

        public void AddSubTable(TableDescription table)
        {
            SubTables.Add(table);
        }

        public TableDescription GetDetailTable(string name)
        {
            return DetailTables.FirstOrDefault(t => string.Equals(t.Tablename, name, StringComparison.OrdinalIgnoreCase));
        }

        #region SQL texts in use

        public string GetSelectText()
        {
            string sql = !string.IsNullOrEmpty(SqlSelect) ? SqlSelect : SqlGenerator?.GetSelectSql();
            if (Limit > 0 && sql != null)
                sql = Regex.Replace(sql, @"^\s*SELECT\b", "SELECT FIRST " + Limit, RegexOptions.IgnoreCase);
            if (!string.IsNullOrEmpty(SqlCondition))
                sql += " " + SqlCondition;
            if (!string.IsNullOrEmpty(SqlOrder))
                sql += " " + SqlOrder;
            return sql;
        }

        /// <summary>
        /// The statement that writes a record in its state; null when there is nothing to write.
        /// </summary>
        public string GetChangeText(IRecBase record)
        {
            bool generate = AutoGenerateChangeSql && SqlGenerator != null;
            switch (record.UpdateState)
            {
                case RecordBase.UpdateStates.Insert:
                case RecordBase.UpdateStates.InsertWithId:
                case RecordBase.UpdateStates.InsertWithId_Changed:
                    return generate ? SqlGenerator.GetInsertSql() : SqlInsert;
                case RecordBase.UpdateStates.Update:
                case RecordBase.UpdateStates.DuplPrimaryKeyUpdate:
                    if (!generate)
                        return SqlUpdate;
                    var columns = record.ChangedRecords.Select(c => c.ToUpper()).ToList();
                    return columns.Count == 0 ? null : SqlGenerator.GetUpdateSql(columns);
                case RecordBase.UpdateStates.Delete:
                    return generate ? SqlGenerator.GetDeleteSql() : SqlDelete;
                default:
                    return null;
            }
        }

        #endregion

        internal static DbType GetDbType(string sqlType)
        {
            switch ((sqlType ?? "").ToLower())
            {
                case "integer":
                    return DbType.Int32;
                case "smallint":
                    return DbType.Int16;
                case "bigint":
                    return DbType.Int64;
                case "numeric":
                case "decimal":
                    return DbType.Decimal;
                case "float":
                    return DbType.Single;
                case "double precision":
                    return DbType.Double;
                case "timestamp":
                    return DbType.DateTime;
                case "date":
                    return DbType.Date;
                case "blob":
                    return DbType.Binary;
                default:
                    return DbType.String;
            }
        }
    }

    /// <summary>
    /// Table descriptions by name.
    /// </summary>
    public class TableCollection : List<TableDescription>
    {
        /// <summary>
        /// A new, empty description of that name, added to the collection.
        /// </summary>
        public TableDescription AddNewItem(string name)
        {
            var table = new TableDescription(name);
            Add(table);
            return table;
        }

        public TableDescription GetTableDescription(string name)
        {
            return this.FirstOrDefault(t => string.Equals(t.Tablename, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
