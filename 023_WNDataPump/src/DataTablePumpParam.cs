using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using FirebirdSql.Data.FirebirdClient;
using MHSingleton;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace WNDataPump
{
    internal class DataTablePumpParam
    {
        private readonly List<TableField> tableFields;
        private bool parameterLoaded;

        public DataTablePumpParam(IDataReader dataReader)
        {
            Id = dataReader.GetInt32(0);
            Table = dataReader.GetString(1);
            SelectSql = dataReader.GetString(2);
            // Only the exact string "J" sets IgnoreErrors; any other value, including lower-case
            // "j", leaves it false.
            IgnoreErrors = dataReader.GetString(3) == "J";
            tableFields = new List<TableField>();
        }

        public int Id { get; }
        public string Table { get; }

        public string SelectSql { get; }
        public bool IgnoreErrors { get; }
        public string Error { get; private set; }

        /// <summary>
        /// Returns true after committing every inserted row. On any exception, including a rethrown
        /// insert error, it logs the error, stores the message in Error and returns false.
        /// liteTrans is then disposed without a commit, so none of this table's rows remain.
        /// </summary>
        public bool FillTable(EFbConnection fbConnection, SQLiteConnection sqliteConnection, int jahr)
        {
            try
            {
                using (IDbTransaction fbTrans = fbConnection.BeginTransaction())
                {
                    IDbCommand fbCommand = fbConnection.CreateCommand();
                    fbCommand.Transaction = fbTrans;
                    fbCommand.CommandText = SelectSql;
                    FbParameter fbParam = new FbParameter("@Jahr", FbDbType.Integer)  { Value = jahr};
                    fbCommand.Parameters.Add(fbParam);

                    using (SQLiteTransaction liteTrans = sqliteConnection.BeginTransaction())
                    {
                        // Must run before the insert command is built, because GetSqlInsert reads
                        // tableFields.
                        CreateFields(liteTrans);
                        IDbCommand cmdInsert = PrepareInsertParams(liteTrans);
                        using (IDataReader fbReader = fbCommand.ExecuteReader())
                        {
                            while(fbReader.Read())
                            {
                                LoadParameters(cmdInsert, fbReader);
                                try
                                {
                                    cmdInsert.ExecuteNonQuery();
                                }
                                catch(Exception e)
                                {
                                    // Replaces the failed command with a fresh one and resets
                                    // parameterLoaded, so the next row creates new parameters on
                                    // it through CreateInsertParameters. Idx values found earlier
                                    // are kept. With IgnoreErrors the failing row is skipped;
                                    // otherwise the error goes to the outer catch.
                                    cmdInsert.Cancel();
                                    cmdInsert = PrepareInsertParams(liteTrans);
                                    parameterLoaded = false;
                                    if(IgnoreErrors)
                                        continue;
                                    throw new Exception(e.Message, e);
                                }
                            }
                        }
                        liteTrans.Commit();
                    }
                    return true;
                }
            }  
            catch(Exception e)
            {
                Error = e.Message;
                SingletonProvider<MhErrorLogger>.Instance.Add(e);
            }

            return false;
        }

        private void CreateFields(IDbTransaction pVellefenTrans)
        {
            IDbCommand cmdInfo = pVellefenTrans.Connection.CreateCommand();
            // Doubles any single quotes so the table name stays one SQL string literal.
            cmdInfo.CommandText = $"PRAGMA table_Info('{Table.Replace("'", "''")}')";
            using(IDataReader dRead = cmdInfo.ExecuteReader())
            {
                while(dRead.Read())
                {
                    TableField field = new TableField(dRead);
                    tableFields.Add(field);
                }
            }
        }

        private IDbCommand PrepareInsertParams(IDbTransaction transaction)
        {
            IDbCommand cmdInsert = transaction.Connection.CreateCommand();
            cmdInsert.Transaction = transaction;
            cmdInsert.CommandText = GetSqlInsert();
            return cmdInsert;
        }

        private string GetSqlInsert()
        {
            System.Text.StringBuilder sBld = new System.Text.StringBuilder();
            sBld.AppendLine($"INSERT INTO {Table.ToUpper()} (");
            sBld.AppendLine(GetFieldList("") + ")");
            sBld.AppendLine("VALUES (");
            sBld.Append(GetFieldList("@") + ")");
            return sBld.ToString();
        }

        private string GetFieldList(string prefix)
        {
            System.Text.StringBuilder sBld = new System.Text.StringBuilder();
            bool first = true;
            foreach(TableField field in tableFields)
            {
                if(!first)
                    sBld.Append(", ");
                first = false;
                sBld.Append(prefix + field.Name);
            }

            return sBld.ToString();
        }

        /// <summary>
        /// On later rows only the values change. A matched column takes the row's value, an
        /// unmatched one takes its default, and one with neither keeps its earlier value.
        /// </summary>
        private void LoadParameters(IDbCommand cmdInsert, IDataReader dataReader)
        {
            if(!parameterLoaded)
            {
                CreateInsertParameters(cmdInsert, dataReader);
                return;
            }

            foreach(TableField field in tableFields)
            {
                if(field.Parameter == null)
                    continue;
                if(field.Idx != null)
                {
                    field.Parameter.Value = dataReader.GetValue((int) field.Idx);
                    // Trailing blanks are dropped from non-empty strings, so "ABC  " is stored as
                    // "ABC".
                    if(field.Parameter.DbType == DbType.String && field.Parameter.Value != null && !string.IsNullOrEmpty(field.Parameter.Value.ToString()))
                        field.Parameter.Value = field.Parameter.Value.ToString().TrimEnd();
                }
                else if(field.DefaultValue != null)
                    field.Parameter.Value = field.DefaultValue;
            }
        }

        /// <summary>
        /// Matches each SQLite column to the first Firebird result column of the same name,
        /// ignoring case, and stores its position in Idx. Example: a select returning ID, BEZ into
        /// a table with ID, BEZ, AKTIV gives Idx 0 and 1. AKTIV has no Idx, so it takes its
        /// DefaultValue if it has one.
        /// </summary>
        private void CreateInsertParameters(IDbCommand cmdInsert, IDataReader dataReader)
        {
            foreach(TableField field in tableFields)
            {
                for(int i = 0; i < dataReader.FieldCount; i++)
                {
                    if(dataReader.GetName(i).Equals(field.Name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        field.Idx = i;
                        break;
                    }
                }

                SQLiteParameter pInsert = new SQLiteParameter { ParameterName = "@" + field.Name };
                if(field.Idx != null)
                    pInsert.Value = dataReader.GetValue((int) field.Idx);
                else if(field.DefaultValue != null)
                    pInsert.Value = field.DefaultValue;
                if(pInsert.DbType == DbType.String && pInsert.Value != null && !string.IsNullOrEmpty(pInsert.Value.ToString()))
                    pInsert.Value = pInsert.Value.ToString().TrimEnd();
                cmdInsert.Parameters.Add(pInsert);
                field.Parameter = pInsert;
            }
            parameterLoaded = true;
        }
    }
}
