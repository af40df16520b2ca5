using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MeldaVex.DBConnection;
using WNClassLibrary.Extentions;
using MeldaVex.DBLoader;
using PDF.Engine.FunctionHandler;
using PDF.Engine.RecordSets;
using PDF.Records.EntityEnhanced;
using PDF.Parser.Configs;
using PDF.Parser.Interfaces;
using ScriptEngine;
using WNClassLibrary;

namespace PDF.Engine.DataModuls
{
    /// <summary>
    /// The data of a fill: the tables the template scripts read (by name, loaded for the master
    /// record on first use), globals, document properties and the data function handler.
    /// </summary>
    public class ParserDataObjekt : DataModulBase, IParserData, IDataModul, IViewModel
    {
        private IBefundParams masterRec;
        private List<RecordSet> defaultSets;
        private readonly DataFunctionHandler dataFunctionHandler;

        public ParserDataObjekt(DbController ctrl) : base(ctrl)
        {
            dataFunctionHandler = new DataFunctionHandler(this);
            RecordSets = new List<RecordSet>
            {
                new RecordSet(ctrl, this, PrepareLoad, null, "OBJEKT", "SELECT * FROM JAHRESOBJEKTE WHERE NUMMER=@Objekt AND JAHR=@Jahr"),
                // The master record's own party, fireplace, chimney and measurement come first: the
                // scripts read a table's first row.
                new RecordSet(ctrl, this, PrepareLoad, null, "PARTEI", "SELECT * FROM VW_PARTEI WHERE OBJEKT=@Objekt ORDER BY CASE WHEN PARTEIID=@ParteiId THEN 0 ELSE 1 END, LFDNR"),
                new RecordSet(ctrl, this, PrepareLoad, null, "FEUERSTAETTE", RsFeuerstaette.Select, typeof(ValreVio.EFeuerstaette),
                              ValreVio.TableFactory.GetTableFeuerstaette(ctrl.DevInfo.DbLoader.DbVersion)),
                new RecordSet(ctrl, this, PrepareLoad, null, "RAUCHFANG", "SELECT * FROM RAUCHFANG WHERE OBJEKT=@Objekt ORDER BY CASE WHEN ID=@RauchfangId THEN 0 ELSE 1 END, ID"),
                new RecordSet(ctrl, this, PrepareLoad, null, "MANGEL", "SELECT * FROM MANGEL WHERE OBJEKT=@Objekt ORDER BY ID", typeof(PMangel),
                              PDF.Records.TableEnhanced.TableFactoryPdf.GetTableMangel(ctrl.DevInfo.DbLoader.DbVersion)),
                new RecordSet(ctrl, this, PrepareLoad, null, "MANGELINHALT", "SELECT * FROM MANGELINHALT ORDER BY NUMMER", typeof(ValreVio.EMangelinhalt)),
                new RecordSet(ctrl, this, PrepareLoad, null, "MESSUNGEN", "SELECT * FROM EMISSION WHERE OBJEKT=@Objekt ORDER BY CASE WHEN ID=@MessungId THEN 0 ELSE 1 END, DATUM DESC", typeof(QuaneNo.Records.Anlage.EntityEnhanced.RecordMessung)),
                new RecordSet(ctrl, this, PrepareLoad, null, "MESSGERAET", "SELECT * FROM MESSGERAET ORDER BY NR", typeof(PMessgeraet))
            };
        }

        public List<RecordSet> RecordSets { get; }

        public object ExchangeObject { get; set; }

        public Dictionary<string, object> Globals { get; } = new Dictionary<string, object>();

        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        public IRec CurrentRecord { get; set; }

        /// <summary>A new master record starts the fill afresh: tables, globals and properties.</summary>
        public IBefundParams MasterRec
        {
            get { return masterRec; }
            set
            {
                // The dialogs of the fill (defects, persons) work on this module's data and on the
                // master record's object (a new party's, as action 1107 sets it).
                Ctrl.DataProvider.UsedDataModul = this;
                Controller.Objekt = value?.Objekt;
                masterRec = value;
                RecordSets.ForEach(r => r.Reset());
                Globals.Clear();
                Properties.Clear();
            }
        }

        /// <summary>
        /// A config table (its SELECT, or SELECT * FROM its name with its condition) takes the
        /// place of the set of its name; a parameter from another table takes that table's first
        /// row's field, the others the master record's ids.
        /// </summary>
        public void PrepareTables(IEnumerable<ParserTable> tables)
        {
            // Each template starts from the module's own sets.
            defaultSets = defaultSets ?? RecordSets.ToList();
            RecordSets.Clear();
            RecordSets.AddRange(defaultSets);
            foreach (var table in tables.Where(t => !string.IsNullOrEmpty(t.Name)))
            {
                var sql = !string.IsNullOrWhiteSpace(table.Sql) ? table.Sql
                    : "SELECT * FROM " + table.Name + (string.IsNullOrWhiteSpace(table.Condition) ? "" : " WHERE " + table.Condition);
                var parameters = table.Parameters.Where(p => !string.IsNullOrEmpty(p.FromTable) && !string.IsNullOrEmpty(p.NameInOtherTable)).ToList();
                var set = new RecordSet(Controller, this, rs =>
                {
                    PrepareLoad(rs);
                    foreach (var p in parameters)
                    {
                        var master = TableNameToRecordSet(p.FromTable)?.Records;
                        var row = master != null && master.Count > 0 ? ((System.Collections.IList)master)[0] : null;
                        var value = row is RecordFields f ? f.GetValue(p.NameInOtherTable) : (row as RecordBase)?.GetValue(p.NameInOtherTable);
                        rs.Table.GetParameterByName(p.Name.StartsWith("@") ? p.Name : "@" + p.Name).Value = value ?? DBNull.Value;
                    }
                }, null, table.Name, sql);
                var index = RecordSets.IndexOf(TableNameToRecordSet(table.Name));
                if (index >= 0) RecordSets[index] = set;
                else RecordSets.Add(set);
            }
        }

        /// <summary>
        /// Stores the rows of the loaded tables that the scripts changed or added (SETVALUE,
        /// CREATERECORD) with the statements of their tables, in one transaction.
        /// </summary>
        public List<IRecBase> PostChanges()
        {
            var sets = RecordSets.Where(r => r.Loaded).ToList();
            var changed = sets.SelectMany(r => r.Records.GetChangedRecords()).Cast<IRecBase>().ToList();
            if (changed.Count == 0) return changed;
            using (var conn = DbConn.OpenDataConnection())
            using (var trans = conn.GetDataTransaction(false))
            {
                if (sets.All(r => trans.PostUpdates(r.Records))) return changed;
                trans.Rollback();
                throw new PDF.Parser.Parser.BefundException("DATA", trans.LastException?.Message);
            }
        }

        public RecordSet TableNameToRecordSet(string name)
        {
            return RecordSets.FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Sets the master record's ids as the parameters the table's SELECT names.</summary>
        protected void PrepareLoad(RecordSet set)
        {
            var m = MasterRec;
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "@Objekt", m?.Objekt }, { "@Id", m?.Id }, { "@ParteiId", m?.ParteiId }, { "@RauchfangId", m?.RauchfangId },
                { "@FeuerstaetteId", m?.FeuerstaetteId }, { "@ObjektId", m?.ObjektId }, { "@AufgabenId", m?.AufgabenId },
                { "@TerminId", m?.TerminId }, { "@ErledigtId", m?.ErledigtId }, { "@MessungId", m?.MessungId }, { "@KbId", m?.KbId },
                { "@Jahr", DateTime.Today.Year }
            };
            foreach (var v in values.Where(v => set.Sql != null && set.Sql.IndexOf(v.Key, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                set.Table.GetParameterByName(v.Key).Value = v.Value ?? (object)DBNull.Value;
            }
        }

        public System.Collections.IList GetTable(string tableName)
        {
            return TableNameToRecordSet(tableName)?.Records;
        }

        /// <summary>
        /// "TABLE.FIELD" reads the first row of a table, "TABLE" gives the table itself (a list's
        /// DATASOURCE), another plain name a global.
        /// </summary>
        public object GetFieldValue(string fieldName)
        {
            var parts = fieldName.Split('.');
            if (parts.Length == 1 && TableNameToRecordSet(fieldName) != null) return GetTable(fieldName);
            if (parts.Length > 1 && TableNameToRecordSet(parts[0]) != null)
            {
                var records = TableNameToRecordSet(parts[0]).Records;
                var rec = records.Count > 0 ? ((System.Collections.IList)records)[0] : null;
                return (rec as RecordFields)?.GetValue(parts[1]) ?? (rec as RecordBase)?.GetValue(parts[1]);
            }
            Globals.TryGetValue(fieldName.ToUpper(), out var value);
            return value;
        }

        public void AddProperty(string name, object value)
        {
            Properties[name] = value;
        }

        public void AddGlobal(string name, object value)
        {
            Globals[name] = value;
        }

        /// <summary>A new empty row of the named table, added to it.</summary>
        public object GetNewRecord(string tableName, string parameter)
        {
            var set = TableNameToRecordSet(tableName);
            if (set == null) return null;
            var records = set.Records;
            var rec = (RecordBase)Activator.CreateInstance(set.RecordType);
            rec.Table = set.Table;
            rec.UpdateState = RecordBase.UpdateStates.Insert;
            if (rec.HasValue("Objekt")) rec.SetValueIC(MasterRec?.Objekt, "Objekt");
            ((System.Collections.IList)records).Add(rec);
            return rec;
        }

        public object GetCloneRecord(RecordBase record)
        {
            if (record is RecordFields f)
            {
                var clone = new RecordFields { Table = f.Table };
                foreach (var pair in f.Fields) clone.SetValue(pair.Name, pair.Value);
                return clone;
            }
            var copy = (RecordBase)Activator.CreateInstance(record.GetType());
            (copy as RecordId)?.CopyFrom(record);
            return copy;
        }

        public object HandleAction(int action, object parameter)
        {
            return Ctrl.HandleAction(action, parameter);
        }

        public string GetDeleteFolder()
        {
            return (DevInfo?.Config as MeldaVex.PdfEngine.IPdfConfiguration)?.PdfErr;
        }

        public virtual void AddFunctionHandler(List<IScriptFunctionHandler> handlers)
        {
            if (!handlers.Contains(dataFunctionHandler))
            {
                handlers.Add(dataFunctionHandler);
            }
        }
    }
}
