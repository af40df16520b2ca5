/*
 * Turns a semicolon-separated command into rows in the CHANGES table so that stored data can be
 * sent again. The constructor does all the work. It picks a loader by the first token, sets the
 * SQL condition and parameters on a shared table description, reads the matching records in one
 * transaction, and in that same transaction adds one insert change per record. Each change holds
 * the record's Ditem as indented JSON and a table id: 600 for Kehrung records, 601 for
 * Ueberpruefung records and 602 for Anlage records.
 */
using System;
using MHSingleton;
using WNClassLibrary;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using JALVORO.Engine.Helper;
using QuaneNo.Records.DataRecords;
using QuaneNo.Records.EntityEnhanced;
using Newtonsoft.Json;
using System.Linq;
using ValreVio;
using WNInterfaces;
using System.Collections.Generic;

namespace JALVORO.Engine.SyncWorker
{
    public class WorkerResendData : CtrlBaseModul
    {
        protected DbController Controller { get { return Ctrl as DbController; } }
        protected IDevInfo DevInfo { get { return Controller?.DevInfo; } }
        protected IDbConnectionModul DbConn { get { return Controller?.DbConnection; } }

        /// <summary>
        /// The loaders change the condition and parameter values of these descriptions in place
        /// before filling.
        /// </summary>
        TableCollection tables = new Tables.TablesResendData();

        /// <summary>
        /// Nothing is kept after construction; the instance exists only to run the command passed
        /// in.
        /// </summary>
        public WorkerResendData(ControllerBase cont, string commandString) : base(cont)
        {
            CreateJsonFile(commandString);
        }
        private void CreateJsonFile(string commandString)
        {
            // Example commands are "KEHRUNG;Objekt;12", "TERMINERLEDIGT;Datum;d1;d2" and
            // "ANLAGE;12;X". The first token is matched without regard to case through ToUpper,
            // and an unknown first token does nothing.
            string[] tokens = commandString.Split(';');
            if (!tokens.Any())
            {
                return;
            }
            switch (tokens[0].ToUpper())
            {
                case "KEHRUNG":
                    LoadKehrung(tokens, true);
                    break;
                case "TERMINERLEDIGT":
                    LoadKehrung(tokens, false);
                    break;
                case "ANLAGE":
                    LoadAnlage(tokens);
                    break;
                default:
                    return;
            }

        }
        /// <summary>
        /// With exactly three tokens and a non-empty third one, Bezeichnung is filtered too. Any
        /// other case from two tokens up filters on Objekt only, so "ANLAGE;12;X;Y" ignores "X".
        /// </summary>
        private void LoadAnlage(string[] tokens)
        {
            if (tokens.Length < 2)
            {
                return;
            }
            var table = tables.GetTableDescription("ANLAGE");
            if ((tokens.Length == 3) && (!string.IsNullOrEmpty(tokens[2])))
            {
                table.SqlCondition = "WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung";
            }
            else if (tokens.Length >= 2)
            {
                table.SqlCondition = "WHERE Objekt=@Objekt";
            }
            table.GetParameterByName("@Objekt").Value = tokens[1];
            if ((tokens.Length == 3) && (!string.IsNullOrEmpty(tokens[2])))
            {
                table.GetParameterByName("@Bezeichnung").Value = tokens[2];
            }
            FillAnlage(table);
        }
        private void FillAnlage(TableDescription table)
        {
            var list = new RecordList<RecordAnlage>(DbConn, table);
            using (var conn = DbConn.OpenDataConnection())
            {
                using (IDataTransaction trans = conn.GetDataTransaction(false))
                {
                    trans.Fill<RecordAnlage>(table, list);
                    if (list.Any())
                    {
                        WriteChanges(trans, list);
                    }
                }
            }
        }
        /// <summary>
        /// KEHRUNG commands read Termintyp 1 into RecordKehrung. TERMINERLEDIGT commands read
        /// Termintyp above 1 into RecordUeberpruefung. Both use the same table description.
        /// </summary>
        private void LoadKehrung(string[] tokens, bool istKehrung)
        {
            if (tokens.Length < 3)
            {
                return;
            }
            var termintyp = istKehrung ? "Termintyp=1" : "Termintyp>1";
            var table = tables.GetTableDescription("TERMINERLEDIGT");
            // The Datum form reads tokens[3], so it needs four tokens and returns without them.
            // If the second token is neither "Datum" nor "Objekt", the table's existing
            // condition is left unchanged.
            if (tokens[1].Equals("Datum", StringComparison.CurrentCultureIgnoreCase))
            {
                if (tokens.Length < 4)
                {
                    return;
                }
                table.SqlCondition = "WHERE Datum>=@VonDatum AND Datum<=@BisDatum AND " + termintyp  + " AND ID>=@VonId AND ID<@BisId";
                // DateTime.Parse uses the current culture and throws on text it cannot read;
                // nothing here catches that, so the exception leaves the constructor.
                table.GetParameterByName("@VonDatum").Value = DateTime.Parse(tokens[2]);
                // The end date becomes 23:00 on that day, so appointments on the end day itself
                // are included.
                table.GetParameterByName("@BisDatum").Value = DateTime.Parse(tokens[3]).AddHours(23);
            }
            else if (tokens[1].Equals("Objekt", StringComparison.CurrentCultureIgnoreCase))
            {
                table.SqlCondition = "WHERE Objekt=@Objekt AND " + termintyp + " AND ID>=@VonId AND ID<@BisId";
                table.GetParameterByName("@Objekt").Value = tokens[2];
            }
            // Limits the IDs to this user's block, a half-open range: an Idrange of 3 gives IDs
            // 300000000 up to but not including 400000000. Without an Idrange, @VonId and @BisId
            // keep whatever values the table description already holds.
            if (DevInfo.DbLoader.DieserAnwender.Idrange.HasValue)
            {
                int vonId = DevInfo.DbLoader.DieserAnwender.Idrange.Value * 100000000;
                int bisId = (DevInfo.DbLoader.DieserAnwender.Idrange.Value + 1) * 100000000;
                table.GetParameterByName("@VonId").Value = vonId;
                table.GetParameterByName("@BisId").Value = bisId;
            }
            if (istKehrung)
            {
                FillKehrung(table);
            }
            else
            {
                FillUeberpruefung(table);
            }
        }
        private void FillKehrung(TableDescription table)
        {
            var list = new RecordList<RecordKehrung>(DbConn, table);
            using (var conn = DbConn.OpenDataConnection())
            {
                using (IDataTransaction trans = conn.GetDataTransaction(false))
                {
                    // DoOnLoad is passed as a callback to Fill.
                    trans.Fill<RecordKehrung>(table, list, DoOnLoad);
                    if (list.Any())
                    {
                        WriteChanges(trans, list);
                    }
                }
            }
        }
        private void FillUeberpruefung(TableDescription table)
        {
            var list = new RecordList<RecordUeberpruefung>(DbConn, table);
            using (var conn = DbConn.OpenDataConnection())
            {
                using (IDataTransaction trans = conn.GetDataTransaction(false))
                {
                    trans.Fill<RecordUeberpruefung>(table, list, DoOnLoad);
                    if (list.Any())
                    {
                        WriteChanges(trans, list);
                    }
                }
            }
        }
        /// <summary>
        /// Fills in a missing Jahr with the current user's year, so each record has a year before
        /// its details are loaded and serialized.
        /// </summary>
        private void DoOnLoad(ETerminerledigt e)
        {
            if (!e.Jahr.HasValue)
            {
                e.Jahr = DevInfo.DbLoader.DieserAnwender.Jahr;
            }
        }
        /// <summary>
        /// For each record the details are loaded first, so the serialized Ditem includes them. All
        /// change rows are then posted together in the same transaction the records were read in.
        /// </summary>
        private void WriteChanges(IDataTransaction trans, IList<RecordKehrung> kehrungen)
        {
            TableDescription tab;
            RecordList<RecordChange> list = PrepareTable(trans, 600, out tab);
            foreach (RecordKehrung rk in kehrungen)
            {
                rk.GetData<DataTerminErledigt>().LoadDetails(rk);
                AddChangeRecord(trans, rk.Ditem, tab, list);
            }
            list.Post(trans, false);
        }
        private void WriteChanges(IDataTransaction trans, IList<RecordUeberpruefung> ueberpruefungen)
        {
            TableDescription tab;
            RecordList<RecordChange> list = PrepareTable(trans, 601, out tab);
            foreach (var rk in ueberpruefungen)
            {
                rk.GetData<DataUeberpruefung>().LoadDetails(rk);
                AddChangeRecord(trans, rk.Ditem, tab, list);
            }
            list.Post(trans, false);
        }
        private void WriteChanges(IDataTransaction trans, IList<RecordAnlage> anlagen)
        {
            TableDescription tab;
            RecordList<RecordChange> list = PrepareTable(trans, 602, out tab);
            foreach (var rk in anlagen)
            {
                rk.GetData<DataAnlage>().LoadDetails(rk);
                AddChangeRecord(trans, rk.Ditem, tab, list);
            }
            list.Post(trans, false);
        }
        private RecordList<RecordChange> PrepareTable(IDataTransaction trans, short tabid, out TableDescription table)
        {
            // A new CHANGES description is built on each call; its TableId carries the 600, 601 or
            // 602 that every change record copies into Tabid.
            var tables = new TablesChanges(DevInfo.Config.IsPc);
            table = tables.GetTableDescription("CHANGES");
            table.TableId = tabid;
            table.SuppressChangeLog = true;
            var list = new RecordList<RecordChange>(DbConn, table);
            return list;
        }
        private void AddChangeRecord(IDataTransaction trans, object dataItem, TableDescription table, RecordList<RecordChange> changes)
        {
            // Ignore lets properties that refer back to an object already being serialized be
            // skipped instead of failing, and null properties are left out of the JSON.
            var setting = new JsonSerializerSettings();
            setting.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
            setting.NullValueHandling = NullValueHandling.Ignore;
            string json = JsonConvert.SerializeObject(dataItem, Formatting.Indented, setting);
            // Each change takes a new ID from GetNextId within the current transaction. It is
            // marked as an insert with State 8 and Referenzid 0, and it carries the current
            // transaction's TransId.
            var change = new RecordChange
            {
                Id = DevInfo.DbLoader.GetNextId(trans),
                Table = table,
                UpdateState = RecordBase.UpdateStates.Insert,
                State = 8,
                Tabid = table.TableId,
                Transid = trans.TransId,
                Referenzid = 0,
                Data = json
            };
            changes.Add(change);
        }
    }
}
