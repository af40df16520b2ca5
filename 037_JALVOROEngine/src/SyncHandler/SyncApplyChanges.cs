/*
 * Applies pending change records to the local database for one user at a time. On a server that is
 * every user with a type above 2, and on a client only this device's user. For each user the
 * pending changes are loaded, grouped by transaction id and handed to WorkerApplyRecord, with one
 * data transaction per group, after which the sync procedure runs and the record updates are
 * posted. A final transaction moves the user's change counters up to the highest Id seen, a log
 * file lists every change handled, and system tables touched during the run are announced through
 * the controller. The shared changes list is cleared at the start of each user, so runs for
 * different users must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using MHSingleton;
using JALVORO.Engine.Helper;
using JALVORO.Engine.SyncWorker;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using WNClassLibrary;
using WNInterfaces;
using ValreVio;

namespace JALVORO.Engine.SyncHandler
{
  public class SyncApplyChanges : SyncBase
  {
    /// <summary>
    /// Reused for every user; ApplyChanges clears it before filling, so it only ever holds the
    /// current user's pending changes.
    /// </summary>
    readonly RecordList<RecordChange> changes;
    readonly TableCollection tableDefinition;
    readonly WorkerApplyRecord wkApplyRecord;

    public SyncApplyChanges(ControllerBase cont)
      : base(cont)
    {
      tableDefinition = new TablesChanges(DevInfo.Config.IsPc);
      wkApplyRecord = new WorkerApplyRecord(cont);
      changes = new RecordList<RecordChange>();
    }

    protected IDbConnectionModul DbConn { get { return Controller?.DbConnection; } }
    
    protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
    {
      if (syncTask.TaskId!= 19)
        return false;

        bool workDone = false;
      try
      {
        if (DevInfo.IsServer)
        {
          foreach (RecordAnwender anwender in DevInfo.DbLoader.Anwender.Where(p => p.AnwenderTyp > 2))
          {
            if (Stopped)
              break;
            // ApplyChanges is called first so it runs for every user; writing workDone ||
            // ApplyChanges(...) would skip the remaining users once one of them had applied
            // something.
            workDone = ApplyChanges(anwender) || workDone;
          }
          // ORed into the existing flag so work reported earlier is kept, while the client branch
          // below overwrites the flag.
          SyncState.WorkDone = SyncState.WorkDone || workDone;
        }
        else
        {
          SyncState.WorkDone = ApplyChanges(DevInfo.DbLoader.DieserAnwender);
        }
      }
      catch (Exception exp)
      {
        SingletonProvider<MhErrorLogger>.Instance.Add(exp, MhLogEntry.MessageStatus.Error);
        SyncState.Error = true;
      }
      // Returns true even after an exception, since the error is already logged and flagged in
      // SyncState.Error.
      return true;
    }


        private bool ApplyChanges(RecordAnwender anwender) 
        {
            try
            { 
                         changes.Clear();
        TableDescription changesTable = tableDefinition.GetTableDescription("CHANGES");
        // Selects changes whose State is 21 to 29 or 51 to 59; on a server the Id must also lie in
        // the half-open range from RangeFrom to RangeTo of the user's Idrange, with a missing
        // Idrange treated as 0.
        changesTable.SqlCondition = "WHERE ((State>20 AND State<30) OR (State>50 AND State<60))" + (DevInfo.IsServer ? "AND ID>=" + EAnwender.RangeFrom(anwender.Idrange ?? 0) + " AND ID<" + EAnwender.RangeTo(anwender.Idrange ?? 0) : "");

              using (IDataConnection connection = DbConn.OpenDataConnection(anwender.Login))
              {
                  // A failed connection is reported with the login name and role, and it counts as
                  // no work for this user.
                  if (connection == null)
                  {
                      Sh.SendErrorMsg(this, new StatusChangedEventArgs() { MessId = -20, Message = "Datenbankverbindung nicht möglich - " + anwender.Login.Username + " Rolle: " + anwender.Login.Role, WorkFlowKey = "APP0", ClientName = anwender.Name });
                      return false;

                  }
                  using (IDataTransaction transaction = connection.GetDataTransaction(false))
                  {
                      if (transaction == null)
                          return false;
              
              transaction.Fill(changesTable, changes);
            }

            // The flag is stored on the user record before returning, so callers see it even when
            // nothing is pending.
            anwender.ChangesAvailable = changes.Count > 0;
            if (!anwender.ChangesAvailable)
              return false;

            int maxId = 0;
            try
            { 
              int transIdvon = 0;
              int transIdtrans = 0;
              int cntChanged = 0;
              int cntTotal = 0;

              Sh.SendProgressMsg(this, new StatusChangedEventArgs() { Message = "Änderungen eintragen", ClientName = anwender.Name, WorkFlowKey = "APP1" });
              
              var appliedChanges = new RecordList<RecordChange>();
              wkApplyRecord.Prepare();
              try
              {
                // Each transaction id gets its own data transaction, so one group's changes are
                // applied and posted together before the next group starts.
                foreach (var groupedChanges in changes.GroupBy(p => p.Transid))
                {
                  using (IDataTransaction trans = connection.GetDataTransaction(false))
                  {
                    // Transaction ids are read anew for each group, and only on a PC; elsewhere
                    // they stay at 0, and PostAppliedChanges does not use them there.
                    if (DevInfo.Config.IsPc)
                      GetTransactionIds(trans, anwender.Idrange ?? 0, out transIdvon, out transIdtrans);

                    foreach (RecordChange changed in groupedChanges)
                    {
                      // Tracks the highest change Id seen, e.g. Ids 105, null and 107 give 107;
                      // changes without an Id do not count.
                      if (changed.Id!= null)
                        maxId = Math.Max(maxId, (int)changed.Id);
                      try
                      {
                            cntTotal++;
                            if (wkApplyRecord.ApplyRecord(changed, trans))
                                cntChanged++;
                            appliedChanges.Add(changed);
                      }
                      catch (Exception exp)
                      {
                        Sh.SendErrorMsg(this, new StatusChangedEventArgs(-40, "Änderungen konnten nicht eingetragen werden! - 1", anwender.Name, exp));
                        // A failing change keeps its last digit and moves into the 90s, e.g. State
                        // 23 becomes 93 and State 55 becomes 95. Its retry counter grows, and it
                        // is still added so it gets posted and logged.
                        changed.State = (short)(changed.State % 10 + 90);
                        changed.Cnt = (short)(changed.Cnt + 1);
                        changed.LogStatus = 6;
                        appliedChanges.Add(changed);
                      }
                    }
                    // appliedChanges accumulates over all groups processed so far; only records
                    // whose UpdateState is nonzero get written back.
                    PostAppliedChanges(anwender, trans, transIdvon, transIdtrans, appliedChanges);

                        Sh.SendProgressMsg(this, new StatusChangedEventArgs { MessId = 2002, Message = cntChanged + "/" + cntTotal + "/" + changes.Count, ClientName = anwender.Name, MaxCnt = changes.Count, CurrCnt = cntTotal });
                        // Stopping is checked only after a whole group, so a group is never left
                        // half processed.
                        if (Stopped)
                            break;
                    }
                }
                try
                {
                      using (IDataTransaction trans = connection.GetDataTransaction(false))
                      {
                          // Runs even when the loop stopped early, using the highest Id reached so
                          // far.
                          ApplyGeneratorId(anwender, maxId, trans);
                          // After a primary key violation, maxId is raised to the stored AKT_G if
                          // that is larger; the raised value only reaches the log line below,
                          // because the counters were already set with the old value.
                          if (wkApplyRecord.PrimaryKeyViolationHappened)
                            maxId = GetMaxPrimaryKey(anwender.Idrange, maxId, trans);

                      }
                    }
                catch (Exception exp)
                {
                  Sh.SendErrorMsg(this, new StatusChangedEventArgs(-40, "Änderungen konnten nicht eingetragen werden! -2", anwender.Name, exp));
                }
              }
              finally
              {

                // Runs in finally, so handled changes are logged even if the apply loop throws.
                // The file name starts with 0_ on a server and 1_ on a client, followed by the
                // user name and a timestamp.
                if (appliedChanges.Count > 0)
                {
                    // Logdatei mit eingetragenen Änderungen
                    string folder = DevInfo.IsServer ? "0_" + anwender.Name + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") : "1_" + anwender.Name + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                  using (StreamWriter writer = new StreamWriter(Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), folder + ".acc"), false, Encoding.ASCII))
                  {
                    foreach (RecordChange applied in appliedChanges)
                      writer.WriteLine("Change:" + DevInfo.DbLoader.DieserAnwender.Idrange + ";" + applied.Id + ";" + applied.LogStatus);
                            if (wkApplyRecord.PrimaryKeyViolationHappened)
                                writer.WriteLine("ChangeMaxId:" + maxId);
                  }
                }
                // Notifications go out after every run, whether or not anything was logged.
                foreach (RefValue chtabInfo in wkApplyRecord.ChangedSystemTables)
                  Ctrl.InvokeNotifyChange(chtabInfo.Id, chtabInfo.Value);
              }
              // True when at least one change was handled, including changes that failed and were
              // moved into the 90s.
              return appliedChanges.Count > 0;
            }
            catch (Exception exp)
            {
              Sh.SendErrorMsg(this, new StatusChangedEventArgs(-40, "Änderungen konnten nicht eingetragen werden!-3", anwender.Name, exp));
            }
            return false;
              }

                    }
            catch (Exception exp)
            {
                Sh.SendErrorMsg(this, new StatusChangedEventArgs(-40, "Änderungen konnten nicht eingetragen werden!-4", anwender.Name, exp));
        SingletonProvider<MhErrorLogger>.Instance.Add(exp, MhLogEntry.MessageStatus.Error);
              return false;
            }
        }
        /// <summary>
        /// Runs the CHECKANWENDER procedure for the range, then reads AKT_G; e.g. maxId 107 and
        /// AKT_G 120 return 120. A missing or non-int result compares false, so maxId comes back
        /// unchanged, and off a PC nothing is queried.
        /// </summary>
        private int GetMaxPrimaryKey(short? idRange, int maxId, IDataTransaction trans)
        {
            if (DevInfo.Config.IsPc)
            {
                SqlCommand cmdGetMaxId = new SqlCommand("EXECUTE PROCEDURE CHECKANWENDER (@Idrange)".Replace("@Idrange", idRange.ToString()));
                trans.ExecuteCommand(cmdGetMaxId);
                int? maxIdSrv = trans.ExecuteScalar("SELECT AKT_G FROM Anwender where IDRange = @Idrange".Replace("@Idrange", idRange.ToString())) as int?;
                if (maxIdSrv > maxId)
                    return (int)maxIdSrv;
            }
            return maxId;
        }

    private void PostAppliedChanges(RecordAnwender anwender, IDataTransaction transaction, int idVon, int idTrans, IEnumerable<RecordChange> changedList)
    {
            if (transaction == null)
                return;
            
            // The sync procedure gets the user's Idrange on a server and 0 on a client.
            if (DevInfo.Config.IsPc)
          ApplyNewSync(DevInfo.IsServer ? anwender.Idrange ?? 0: 0, idVon, idTrans, transaction);
        foreach(var record in changedList.Where(record => (int)record.UpdateState!= 0))
          transaction.PostUpdates(record.Table, record);
    }
        /// <summary>
        /// Reads the first row of the TRANSID query for the range; each of the two values falls
        /// back to 0 on its own when the row is missing, null or not an integer.
        /// </summary>
        private void GetTransactionIds(IDataTransaction transaction, int idRange, out int idVon, out int idTrans)
        {
            RecordList<RecordFields> ids = new RecordList<RecordFields>();
            TableDescription transTable = tableDefinition.GetTableDescription("TRANSID");
            transTable.GetParameterByName("@Idrange").Value = idRange;
            transaction.Fill(transTable, ids);
            try
            {
                idVon = int.Parse(ids[0].Fields[0].Value.ToString());
            }
            catch (Exception)
            {
                idVon = 0;
            }
            try
            {
                idTrans = int.Parse(ids[0].Fields[1].Value.ToString());
            }
            catch (Exception)
            {
                idTrans = 0;
            }
        }
        private void ApplyNewSync(int idRange, int idVon, int idTrans, IDataTransaction transaction)
    {
            if (DevInfo.Config.IsPc)
            {
                SqlCommand cmdApply = new SqlCommand("EXECUTE PROCEDURE APPLY_NEWSYNC (@Idrange, @Vonid, @Transid)"
                .Replace("@Idrange", idRange.ToString(CultureInfo.InvariantCulture))
                .Replace("@Vonid", idVon.ToString(CultureInfo.InvariantCulture))
                .Replace("@Transid", idTrans.ToString(CultureInfo.InvariantCulture)));
                transaction.ExecuteCommand(cmdApply);
            }
    }

    private void ApplyGeneratorId(RecordAnwender anwender, int maxId, IDataTransaction transaction)
    {
            if (DevInfo.Config.IsPc)
        {
          // Mobile users also get AKT_G raised. The WHERE guard only moves counters forward, e.g.
          // AKT_CHANGE 100 with maxId 107 becomes 107, while maxId 90 leaves the row unchanged.
          SqlCommand cmdSetMaxId = new SqlCommand((anwender.IsMobile ?
                "UPDATE Anwender SET LastSync='now', AKT_CHANGE=@Changeid, AKT_G=@Changeid WHERE IDRANGE=@Idrange AND AKT_G<@Changeid" :
                "UPDATE Anwender SET LastSync='now', AKT_CHANGE=@Changeid WHERE IDRANGE=@Idrange AND AKT_CHANGE<@Changeid")
            .Replace("@Idrange", anwender.Idrange.ToString()).Replace("@Changeid", maxId.ToString(CultureInfo.InvariantCulture)));
          transaction.ExecuteCommand(cmdSetMaxId);
        }
    }
  }
}
