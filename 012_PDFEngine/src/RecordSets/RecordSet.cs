using System;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using PDF.Parser.Interfaces;

namespace PDF.Engine.RecordSets
{
    /// <summary>
    /// One named table of the template scripts (OBJEKT, PARTEI, FEUERSTAETTE, ...): a list of
    /// RecordType (RecordFields: the columns by name) whose SELECT takes the ids of the master
    /// record as parameters (@Objekt, @Id, @ParteiId, ...), read once per master record.
    /// </summary>
    public class RecordSet
    {
        private readonly DbController controller;
        private readonly Action<RecordSet> prepareLoad;
        private readonly EventHandler<GetObjectEventArgs> getExternalObject;
        private RecordList records;

        private readonly TableDescription table;

        /// <summary>A table given (with its change statements) is read with the set's SELECT and written back.</summary>
        public RecordSet(DbController controller, IParserData data, Action<RecordSet> prepareLoad, EventHandler<GetObjectEventArgs> getExternalObject, string name, string sql = null, Type recordType = null, TableDescription table = null)
        {
            this.table = table;
            this.controller = controller;
            this.prepareLoad = prepareLoad;
            this.getExternalObject = getExternalObject;
            Data = data;
            Name = name;
            Sql = sql;
            RecordType = recordType ?? typeof(RecordFields);
        }

        public string Name { get; }

        public string Sql { get; set; }

        public Type RecordType { get; }

        public IParserData Data { get; }

        public TableDescription Table { get; protected set; }

        public RecordList Records => records ?? (records = Load());

        public bool Loaded => records != null;

        public void Reset()
        {
            records = null;
        }

        protected virtual TableDescription CreateTable()
        {
            if (table != null)
            {
                table.SqlSelect = Sql;
                table.RecordType = RecordType;
                return table;
            }
            return new TableDescription(Name) { SqlSelect = Sql, RecordType = RecordType };
        }

        protected virtual RecordList Load()
        {
            Table = CreateTable();
            prepareLoad?.Invoke(this);
            var list = (RecordList)Activator.CreateInstance(typeof(RecordList<>).MakeGenericType(RecordType), controller.DbConnection, Table);
            if (getExternalObject != null) list.GetExternalObject += getExternalObject;
            list.Load();
            return list;
        }
    }
}
