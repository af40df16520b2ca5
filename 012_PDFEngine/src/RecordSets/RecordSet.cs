using System;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using PDF.Parser.Interfaces;

namespace PDF.Engine.RecordSets
{
    /// <summary>
    /// One named table of the template scripts (OBJEKT, PARTEI, FEUERSTAETTE, ...): its SELECT
    /// takes the ids of the master record as parameters (@Objekt, @Id, @ParteiId, ...) and is read
    /// once per master record.
    /// </summary>
    public class RecordSet
    {
        private readonly DbController controller;
        private readonly Action<RecordSet> prepareLoad;
        private readonly EventHandler<GetObjectEventArgs> getExternalObject;
        private RecordList<RecordFields> records;

        public RecordSet(DbController controller, IParserData data, Action<RecordSet> prepareLoad, EventHandler<GetObjectEventArgs> getExternalObject, string name, string sql = null)
        {
            this.controller = controller;
            this.prepareLoad = prepareLoad;
            this.getExternalObject = getExternalObject;
            Data = data;
            Name = name;
            Sql = sql;
        }

        public string Name { get; }

        public string Sql { get; set; }

        public IParserData Data { get; }

        public TableDescription Table { get; private set; }

        public RecordList<RecordFields> Records => records ?? (records = Load());

        public void Reset()
        {
            records = null;
        }

        protected virtual RecordList<RecordFields> Load()
        {
            Table = new TableDescription(Name) { SqlSelect = Sql, RecordType = typeof(RecordFields) };
            prepareLoad?.Invoke(this);
            var list = new RecordList<RecordFields>(controller.DbConnection, Table);
            if (getExternalObject != null) list.GetExternalObject += getExternalObject;
            list.Load();
            return list;
        }
    }
}
