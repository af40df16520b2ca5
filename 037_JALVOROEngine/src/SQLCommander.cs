using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JALVORO.Engine.Helper;
using JALVORO.Engine.SQLCommFolder;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using WNClassLibrary;

namespace JALVORO.Engine
{
    /// <summary>
    /// Turns one change record into the statements that apply it, and says what became of it.
    /// </summary>
    public abstract class SQLCommanderBase
    {
        protected ApplyMode applyState;

        protected SQLCommanderBase(RecordChange record, IDevInfo devInfo)
        {
            Record = record;
            DevInfo = devInfo;
            SqlCommands = new List<SqlCommand>();
            applyState = ApplyMode.Applied;
        }

        public RecordChange Record { get; }

        public IDevInfo DevInfo { get; }

        public List<SqlCommand> SqlCommands { get; }

        public ApplyMode ApplyState => applyState;

        /// <summary>
        /// A change with statements is applied; a delete that the delete rules refuse is rejected;
        /// one without statements is dropped.
        /// </summary>
        protected ApplyMode CheckApplyState(RecordChange record)
        {
            // The change bits are the last digit of the state (21 = an insert to apply).
            if (((record.State % 10) & RecordState.Delete) == RecordState.Delete && !SQLDeleteRules.DoDelete(DevInfo.DbLoader, record))
            {
                SqlCommands.Clear();
                return ApplyMode.Rejected;
            }
            return SqlCommands.Count > 0 ? ApplyMode.Applied : ApplyMode.ContinueAndDelete;
        }
    }

    /// <summary>
    /// The statements of an XML change record of a table: INSERT (UPDATE OR INSERT where the table
    /// allows it), UPDATE or DELETE by the key, only of the columns the table has here.
    /// </summary>
    public class SQLCommander : SQLCommanderBase
    {
        private readonly DbSchema dbSchema;

        protected SQLCommander(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
            : base(record, devInfo)
        {
            MobOpt = mobileOptions;
            this.dbSchema = dbSchema;
        }

        public static SQLCommander NewInstance(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
        {
            var cmdr = new SQLCommander(record, devInfo, mobileOptions, dbSchema);
            cmdr.Initialize(record);
            return cmdr;
        }

        /// <summary>The mobile options (OPTIONS MOBILE...).</summary>
        protected short MobOpt { get; }

        protected int TableId { get; private set; }

        protected internal void Initialize(RecordChange record)
        {
            TableId = GetTableId(record);
            var updState = GetUpdateState(record);
            updState = SQLHelperFKSolver.CheckPrimaryViolation(record, updState);
            var substitutions = SQLHelperFKSolver.GetFieldSubstitutions(record);
            applyState = CreateSQLCommand(updState, record.Data, record.Referenzid, substitutions)
                ? CheckApplyState(record)
                : ApplyMode.ContinueAndDelete;
        }

        /// <summary>The change bits: delete, insert or update.</summary>
        protected static RecordBase.UpdateStates GetUpdateState(RecordChange record)
        {
            int bits = record.State % 10;
            if ((bits & RecordState.Delete) == RecordState.Delete)
                return RecordBase.UpdateStates.Delete;
            if ((bits & RecordState.Insert) == RecordState.Insert)
                return RecordBase.UpdateStates.Insert;
            if ((bits & RecordState.Update) == RecordState.Update)
                return RecordBase.UpdateStates.Update;
            return RecordBase.UpdateStates.None;
        }

        protected virtual short GetTableId(RecordChange record)
        {
            return record.Tabid;
        }

        protected virtual bool CreateSQLCommand(RecordBase.UpdateStates updState, string data, int? key, IList<DataPair> substitutions)
        {
            if (updState == RecordBase.UpdateStates.None)
                return true;
            var parser = new XmlDataParser(null, data, substitutions);
            if (!parser.XmlOk)
                return false;
            if (!InternalHandleFields(parser))
                return true;
            string tableName = GetTableName(parser);
            if (string.IsNullOrEmpty(tableName))
                return false;

            var str = new StringBuilder();
            if (updState == RecordBase.UpdateStates.Delete)
            {
                str.AppendLine("DELETE FROM " + tableName);
                DefineCondition(str, key, parser);
                SqlCommands.Add(new SqlCommand(str.ToString()));
                return true;
            }

            var fields = parser.Valuelist.Where(p => FieldIsAvailable(p.Name)).ToList();
            if (fields.Count == 0)
                return true;
            if (updState == RecordBase.UpdateStates.Insert)
            {
                bool updateOrInsert = dbSchema != null && dbSchema.InsertOrUpdate(TableId);
                str.AppendLine((updateOrInsert ? "UPDATE OR INSERT INTO " : "INSERT INTO ") + tableName + " (" + string.Join(", ", fields.Select(p => p.Name)) + ")");
                str.Append("VALUES (" + string.Join(", ", fields.Select(p => parser.GetCommandValue(p.Name))) + ")");
                SqlCommands.Add(new SqlCommand(str.ToString()));
                return true;
            }

            var updateFields = fields.Where(IsUpdateable).ToList();
            if (updateFields.Count == 0)
                return true;
            str.AppendLine("UPDATE " + tableName + " SET " + string.Join(", ", updateFields.Select(p => p.Name + "=" + parser.GetCommandValue(p.Name))));
            DefineCondition(str, key, parser);
            SqlCommands.Add(new SqlCommand(str.ToString()));
            return true;
        }

        /// <summary>Looks at the fields before the statement is made; false skips the change.</summary>
        protected virtual bool InternalHandleFields(XmlDataParser parser)
        {
            return true;
        }

        /// <summary>The table of the record: the root element of its XML.</summary>
        protected virtual string GetTableName(XmlDataParser parser)
        {
            return parser.TableName?.ToUpper();
        }

        protected virtual void DefineCondition(StringBuilder str, int? key, XmlDataParser parser)
        {
            str.AppendLine("WHERE ID = " + key);
        }

        /// <summary>The key is not changed by an update.</summary>
        protected virtual bool IsUpdateable(DataPair dataPair)
        {
            return !dataPair.Name.Equals("ID", StringComparison.InvariantCultureIgnoreCase);
        }

        private bool FieldIsAvailable(string name)
        {
            return dbSchema == null || dbSchema.FieldIsAvailable(TableId, name.ToUpper());
        }
    }
}
