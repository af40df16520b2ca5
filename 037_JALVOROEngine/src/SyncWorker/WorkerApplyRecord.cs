/*
 * Applies received change records to the database inside a transaction the caller supplies.
 * Prepare must run first: it resets the per-run results and loads the CHANGES table description,
 * the schema module and the mobile options that every commander gets. ApplyRecord picks a
 * commander by table id or by the root element of the change's XML, then runs its statements. It
 * retries after a foreign-key recheck and, on a key violation, as UPDATE OR INSERT. Finally it
 * sets the change's log status, counter and state, but it does not write the change record back
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALVORO.Engine.Helper;
using JALVORO.Engine.SQLCommFolder;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using QuaneNo.Records.DataRecords;
using WNClassLibrary;

namespace JALVORO.Engine.SyncWorker
{
    /// <summary>
    /// Applies one received change record in a transaction: the commander of its table makes the
    /// statements, they run, and the record's state tells what became of it (deleted when applied
    /// or refused, 100s after a foreign-key error, 90s after any other error).
    /// </summary>
    public class WorkerApplyRecord : CtrlBaseModul
    {
        private short mobileOptions;
        /// <summary>
        /// This may be null when the data provider has no DbSchema module. The general commander
        /// then treats every field as present and never builds UPDATE OR INSERT.
        /// </summary>
        private DbSchema dbSchema;
        private TableDescription changesTable;

        public WorkerApplyRecord(ControllerBase cont) : base(cont)
        {
            ChangedSystemTables = new List<RefValue>();
        }

        /// <summary>
        /// Set by ApplyRecord when a retry as UPDATE OR INSERT was made. Only Prepare clears it.
        /// </summary>
        public bool PrimaryKeyViolationHappened { get; private set; }

        /// <summary>Notifications for the views about changed system tables (id, parameter).</summary>
        public List<RefValue> ChangedSystemTables { get; }

        /// <summary>Reads the mobile options and the schema before a run.</summary>
        public void Prepare()
        {
            PrimaryKeyViolationHappened = false;
            ChangedSystemTables.Clear();
            var tables = new TablesChanges(DevInfo.Config.IsPc);
            changesTable = tables.GetTableDescription("CHANGES");
            dbSchema = Ctrl.DataProvider.GetDataModul(DataModuleNames.DB_SCHEMA) as DbSchema;
            mobileOptions = 0;
            var options = new RecordList<RecordKennung>();
            if (DbConn.QuickFill(tables.GetTableDescription("MOBILEOPTIONS"), options))
            {
                var option = options.FirstOrDefault(p => string.Equals(p.Kennung?.Trim(), "MOBILEOPTIONS", StringComparison.OrdinalIgnoreCase));
                // TryParse leaves 0 when no MOBILEOPTIONS row exists or when its Name is not a
                // short number.
                short.TryParse(option?.Name, out mobileOptions);
            }
        }

        /// <summary>True when the change was written.</summary>
        public bool ApplyRecord(RecordChange change, IDataTransaction trans)
        {
            if (change.Table == null)
                change.Table = changesTable;
            // Building the commander already makes its statements and decides ApplyState, and only
            // Applied leads to any execution.
            SQLCommanderBase cmdr = CreateCommander(change);
            bool applied = false;
            if (cmdr.ApplyState == ApplyMode.Applied)
            {
                applied = Execute(cmdr, change, trans);
                // Each retry runs every statement of the commander again, not just the one that
                // failed.
                if (!applied && SQLHelperFKSolver.RecheckForeignKey(cmdr, change))
                    applied = Execute(cmdr, change, trans);
                // This third attempt reads the error text of the second, so ErrorMess must hold
                // the message of the latest failure.
                if (!applied && change.ErrorMess != null && change.ErrorMess.IndexOf("PRIMARY or UNIQUE KEY", StringComparison.InvariantCultureIgnoreCase) >= 0
                    && SQLHelperFKSolver.ConvertToUpdateOrInsert(cmdr))
                {
                    PrimaryKeyViolationHappened = true;
                    applied = Execute(cmdr, change, trans);
                }
            }
            int bits = change.State % 10;
            // Applied, dropped (ContinueAndDelete) and refused changes all get UpdateState Delete.
            // LogStatus is 1 for a refused change and 2 for the others.
            if (applied || cmdr.ApplyState == ApplyMode.ContinueAndDelete || cmdr.ApplyState == ApplyMode.Rejected)
            {
                change.LogStatus = cmdr.ApplyState == ApplyMode.Rejected ? 1 : 2;
                change.UpdateState = RecordBase.UpdateStates.Delete;
            }
            else
            {
                // On failure the try counter rises, and the tens of the state mark the error kind
                // while the change bits stay. For example, state 21 becomes 101 after a
                // foreign-key error, or 91 after any other error.
                change.LogStatus = 6;
                change.Cnt = (short)(change.Cnt + 1);
                bool foreignKey = change.ErrorMess != null && change.ErrorMess.Contains("FOREIGN KEY");
                change.State = (short)((foreignKey ? 100 : 90) + bits);
            }
            return applied;
        }

        private bool Execute(SQLCommanderBase cmdr, RecordChange change, IDataTransaction trans)
        {
            bool ok = true;
            foreach (SqlCommand cmd in cmdr.SqlCommands)
            {
                // A command marked IgnoreError never counts as failed. The loop goes on after a
                // failure, so ErrorMess ends with the message of the last failing command.
                cmd.CausedError = !trans.ExecuteCommand(cmd, cmd.IgnoreError) && !cmd.IgnoreError;
                if (cmd.CausedError)
                {
                    change.ErrorMess = trans.LastException?.Message;
                    ok = false;
                }
            }
            return ok;
        }

        /// <summary>The commander of the record's table (JSON records 600-602, else by the XML's table).</summary>
        private SQLCommanderBase CreateCommander(RecordChange change)
        {
            // Table ids 600 and 601 use the JSON commander with their data type. Any other id is
            // chosen by the root element of the change's XML.
            switch (change.Tabid)
            {
                case 600:
                    return SQLCommanderJsonKehrungen.NewInstance<DataKehrung>(change, DevInfo, mobileOptions, dbSchema);
                case 601:
                    return SQLCommanderJsonKehrungen.NewInstance<DataUeberpruefung>(change, DevInfo, mobileOptions, dbSchema);
            }
            string table = new XmlDataParser(null, change.Data).TableName?.ToUpper();
            switch (table)
            {
                case "KEHRUNG":
                    return SQLCommanderKehrung.NewInstance(change, DevInfo, mobileOptions, dbSchema);
                case "LEISTUNG":
                    return SQLCommanderLeistung.NewInstance(change, DevInfo, mobileOptions, dbSchema);
                case "KEHRBUCH":
                    return SQLCommanderKehrbuch.NewInstance(change, DevInfo, mobileOptions, dbSchema);
                case "OBJEKT_JAHR":
                    return SQLCommanderObjektJahr.NewInstance(change, DevInfo, mobileOptions, dbSchema);
                case "OBJEKT_JAHR_RECH":
                    return SQLCommanderObjektJahrRech.NewInstance(change, DevInfo, mobileOptions, dbSchema);
                case "TERMIN":
                case "TAGESLISTE":
                    // This commander is built with its constructor, so Initialize must be called
                    // here to make its statements.
                    var plantermin = new SQLCommanderPlantermin(change, DevInfo, mobileOptions, dbSchema);
                    plantermin.Initialize(change);
                    return plantermin;
                case "PLANLEISTUNG":
                    // On the server, PLANLEISTUNG breaks out of the switch and gets the general
                    // commander.
                    if (!DevInfo.IsServer)
                        return SQLCommanderPdaPlanleistung.NewInstance(change, DevInfo, mobileOptions, dbSchema);
                    break;
            }
            // Unknown tables and unparsable XML get the general commander, which marks a change as
            // ContinueAndDelete when its XML cannot be parsed.
            return SQLCommander.NewInstance(change, DevInfo, mobileOptions, dbSchema);
        }
    }
}
