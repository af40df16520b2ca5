/*
 * Runs database preparation steps for a sync run, chosen by task id. The steps are SQL updates
 * that move rows of the Changes table between state ranges, stored procedures, scripts read from
 * the SCRIPT table, and rewrites that export per-client change lists as XML files. InternalExecute
 * is the single entry point: it dispatches on SyncTask.TaskId, gates most steps on whether the
 * device is a PC or the server, stores the step's result in SyncState.WorkDone, and returns true
 * when the task belongs here. Steps that need a transaction are passed as delegates to
 * ExecuteDbTransaction, which hands them an IDataTransaction. Script processing reuses the refresh
 * and rewrite methods, so they run either as tasks of their own or from a script line.
 */
using System;
using System.Data;
using WNClassLibrary;
using ValreVio;
using QuaneNo.Records;
using WNInterfaces;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

using MHSingleton;
using System.Linq;

namespace JALVORO.Engine.SyncHandler
{
    public class SyncDbPrepare : SyncBase
    {
        /// <summary>
        /// Built once with the PC flag and used only by ProcessUserScript to get the SCRIPT table
        /// description; the rewrite methods create their own TablesChanges instead.
        /// </summary>
        private readonly TablesChanges tableChanges;

        public SyncDbPrepare(ControllerBase cont)
            : base(cont)
        {
            tableChanges = new TablesChanges(DevInfo.Config.IsPc);
        }


        /// <summary>
        /// Resolves through Controller on every access, so it yields null whenever Controller is
        /// null.
        /// </summary>
        protected IDbConnectionModul DbConn => Controller?.DbConnection;

        /// <summary>
        /// Returning false means the task is not handled here and WorkDone is left untouched. Every
        /// PC-only case that runs on a non-PC device breaks out to that false. Tasks 9, 10, 51 and
        /// 54 run on any device.
        /// </summary>
        protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
        {
            switch (syncTask.TaskId)
            {
                case 12:
                    if (DevInfo.Config.IsPc)
                    {
                        SyncState.WorkDone = DbConn.ExecuteDbTransaction(RefreshArbeitsStatus);
                        return true;
                    }
                    break;
                case 56:
                    if (DevInfo.Config.IsPc)
                    {
                        SyncState.WorkDone = RewriteArbeitsStatus();
                        return true;
                    }
                    break;
                case 9:
                    SyncState.WorkDone = DbConn.ExecuteDbTransaction(RetryDeadlocks);
                    return true;
                case 10:
                    SyncState.WorkDone = DbConn.ExecuteDbTransaction(RetryForeignKeys);
                    return true;
                case 13:
                    if (DevInfo.Config.IsPc)
                    {
                        SyncState.WorkDone = DbConn.ExecuteDbTransaction(PrepareLogToSync);
                        return true;
                    }
                    break;
                case 14:
                    if (DevInfo.Config.IsPc)
                    {
                        SyncState.WorkDone = DbConn.ExecuteDbTransaction(ProcessUserScript);
                        return true;
                    }
                    break;
                case 51:
                    // Moves rows with State 11 to 19 down by ten, for example 15 becomes 5; rows
                    // at exactly 10 or 20 are not touched.
                    SyncState.WorkDone = DbConn.QuickExecuteCommand(new SqlCommand("UPDATE Changes SET State=State-10 WHERE State>10 AND State<20"));
                    return true;
                case 20:
                    // The server always claims task 20, but it posts only when at least one loaded
                    // Anwender record is marked for update; otherwise WorkDone keeps its previous
                    // value.
                    if (DevInfo.IsServer)
                    {
                        if (DevInfo.DbLoader.Anwender.Any(p => p.UpdateState == RecordBase.UpdateStates.Update))
                            SyncState.WorkDone = DbConn.ExecuteDbTransaction(PostAnwenderTables);
                        return true;
                    }
                    break;
                case 54:
                    // The task parameter is expected to be a SQL string; any other type becomes
                    // null through the as cast before reaching ExecuteSql.
                    SyncState.WorkDone = ExecuteSql(syncTask.TaskParams as string);
                    return true;
                case 57:
                    if (DevInfo.Config.IsPc)
                    {
                        // This rewrite returns nothing, so the task reports WorkDone as true
                        // whatever it wrote.
                        RewriteVorjahresTermine();
                        SyncState.WorkDone = true;
                        return true;
                    }
                    break;
                case 61:
                    if (DevInfo.Config.IsPc)
                    {
                        // The task parameter is cast to an array of clients whose id range is
                        // cleared; WorkDone is then set to true unconditionally.
                        ClearIdRange(syncTask.TaskParams as RecordAnwender[]);
                        SyncState.WorkDone = true;
                        return true;
                    }
                    break;
            }
            return false;
        }

        private bool PostAnwenderTables(IDataTransaction trans)
        {
            // Posts the whole loaded Anwender table inside the supplied transaction; its bool
            // result becomes the task's WorkDone.
            return DevInfo.DbLoader.Anwender.Post(trans, false);
        }

        private bool PrepareLogToSync(IDataTransaction trans)
        {
            // Runs the stored procedure and ignores the command result, so this step always
            // reports success unless the call throws.
            SqlCommand cmd = new SqlCommand("EXECUTE PROCEDURE PREPARE_SYNC");
            trans.ExecuteCommand(cmd, true);
            return true;
        }

        private bool RetryDeadlocks(IDataTransaction trans)
        {
            // Shifts rows in State 91 to 99 down by seventy, for example 95 becomes 25. Only rows
            // with Cnt below the device limit are moved: 10 on a PC, 5 otherwise. Rows at or above
            // the limit stay in their range.
            SqlCommand cmd = new SqlCommand(DevInfo.Config.IsPc
                ? "UPDATE Changes SET State=State-70 WHERE State>90 AND State<100 AND Cnt<10"
                : "UPDATE Changes SET State=State-70 WHERE State>90 AND State<100 AND Cnt<5");
            return trans.ExecuteCommand(cmd, false);
        }

        private bool RetryForeignKeys(IDataTransaction trans)
        {
            // Same scheme one band higher: State 101 to 109 is reduced by eighty, so 105 becomes
            // 25, again limited by Cnt below 10 on a PC and below 5 elsewhere.
            SqlCommand cmd = new SqlCommand(DevInfo.Config.IsPc
                ? "UPDATE Changes SET State=State-80 WHERE State>100 AND State<110 AND Cnt<10"
                : "UPDATE Changes SET State=State-80 WHERE State>100 AND State<110 AND Cnt<5");
            return trans.ExecuteCommand(cmd, false);
        }

        private bool RefreshArbeitsStatus(IDataTransaction trans)
        {
            // The object status is refreshed before the appointment status; both results are
            // ignored and the method always returns true.
            SqlCommand cmd = new SqlCommand("EXECUTE PROCEDURE REFRESH_OBJEKTSTATUS(NULL)");
            trans.ExecuteCommand(cmd, false);

            cmd = new SqlCommand("EXECUTE PROCEDURE REFRESH_TERMINSTATUS(NULL)");
            trans.ExecuteCommand(cmd, false);

            return true;
        }

        /// <summary>
        /// Clears the sync log for each given client, using one connection and a separate
        /// transaction per client. If no connection can be opened, the method returns without
        /// changing anything.
        /// </summary>
        private void ClearIdRange(RecordAnwender[] anwender)
        {
            using (IDataConnection conn = DbConn.OpenDataConnection())
            {
                if (conn == null)
                {
                    return;
                }

                foreach (RecordAnwender anw in anwender)
                {
                    // Looks up the loaded record equal to the passed one, so the flag below is
                    // changed on the instance held by DbLoader. A client not found there is
                    // skipped entirely.
                    RecordAnwender anwender1 = DevInfo.DbLoader.Anwender.FirstOrDefault(p => p.Equals(anw));
                    if (anwender1 != null)
                    {
                        using (IDataTransaction trans = conn.GetDataTransaction(false))
                        {
                            anwender1.NeedNewDatabase = false;

                            // The id range is inserted into the statement as text, replacing the
                            // @Idrange placeholder, rather than being bound as a parameter.
                            SqlCommand cmd = new SqlCommand("DELETE FROM LOG_TOSYNC WHERE IDRANGE=@Idrange".Replace("@Idrange", anwender1.Idrange.ToString()));
                            trans.ExecuteCommand(cmd, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs a single ad-hoc command outside any transaction. An exception is logged as an error
        /// and reported as false instead of propagating.
        /// </summary>
        private bool ExecuteSql(string sql)
        {
            try
            {
                return DbConn.QuickExecuteCommand(new SqlCommand(sql));
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error);
            }
            return false;
        }

        /// <summary>
        /// Reads every row of the SCRIPT table and handles each one by its Typ value. Each row is
        /// deleted after it is handled, whichever branch processed it.
        /// </summary>
        private bool ProcessUserScript(IDataTransaction trans)
        {
            RecordList<EScript> recList = new RecordList<EScript>();
            TableDescription tabDesc = tableChanges.GetTableDescription("SCRIPT");
            trans.Fill(tabDesc, recList);

            foreach (EScript script in recList)
            {
                // Types below 60 are file scripts for clients; 60 and above are command scripts
                // executed on this device.
                if (script.Typ.Value < 60)
                {
                    // The remainder selects the target id range. For example, Typ 43 gives 3 and
                    // reaches only active clients with Idrange 3, while Typ 40 gives 0 and reaches
                    // every active client.
                    int idrange = script.Typ.Value % 20;

                    foreach (RecordAnwender anw in DevInfo.DbLoader.Anwender.Where(p => p.IsActivClient && (p.Idrange == idrange || idrange == 0)))
                    {
                        // Each target client gets the script text as a file in the LOG folder
                        // under DataPath, named from its log file name plus ".acc".
                        string fName = System.IO.Path.Combine(System.IO.Path.Combine(DevInfo.Config.DataPath, "LOG"), DataExchange.CreateLogfileName(DevInfo.IsServer, anw.Name)) + ".acc";
                        MhFunctions.SaveToFile(script.Data, fName);
                    }
                }
                else
                {
                    ProcessDbScript(script.Data);
                }

                // Deletion uses the table's SqlDelete template with @Typ replaced by this script's
                // Typ, so every row sharing that Typ is removed.
                trans.ExecuteCommand(new SqlCommand(tabDesc.SqlDelete.Replace("@Typ", script.Typ.ToString())), false);
            }

            return true;
        }

        /// <summary>
        /// Treats each line as one command. Matching is by case-insensitive prefix, so a trailing
        /// carriage return or extra text after the keyword still matches. Unknown lines are
        /// ignored, and a repeated keyword runs its action again.
        /// </summary>
        private void ProcessDbScript(string scriptData)
        {
            foreach (string line in scriptData.Split('\n'))
            {
                if (line.StartsWith("REWRITEVORJAHRESTERMINE", StringComparison.InvariantCultureIgnoreCase))
                {
                    RewriteVorjahresTermine();
                }
                else if (line.StartsWith("REFRESHARBEITSSTATUS", StringComparison.InvariantCultureIgnoreCase))
                {
                    // The refresh opens its own transaction through DbConn instead of using the
                    // caller's, and its result is discarded.
                    DbConn.ExecuteDbTransaction(RefreshArbeitsStatus);
                }
                else if (line.StartsWith("REWRITEARBEITSSTATUS", StringComparison.InvariantCultureIgnoreCase))
                {
                    RewriteArbeitsStatus();
                }
            }
        }

        /// <summary>
        /// For every mobile client, exports that client's object work and appointment status for
        /// its year as change records. Always returns true; a client without rows gets no file.
        /// </summary>
        private bool RewriteArbeitsStatus()
        {
            foreach (RecordAnwender anwender in DevInfo.DbLoader.Anwender.Where(p => p.IsMobile))
            {
                RecordList<RecordChange> changeList = new RecordList<RecordChange>();

                Sh.SendProgressMsg(this, new StatusChangedEventArgs() { ClientName = anwender.Name, WorkFlowKey = SyncState.TaskId.ToString(), Message = "Arbeitsstatus neu erstellen" });

                RecordList<RecordObjektStatus> recList = new RecordList<RecordObjektStatus>();
                // A fresh table description is created per client because its @Jahr parameter is
                // set to that client's year before filling.
                TablesChanges objekteStatus = new TablesChanges(DevInfo.Config.IsPc);
                TableDescription tabDesc = objekteStatus.GetTableDescription("REWRITESTATUS");
                tabDesc.GetParameterByName("@Jahr").Value = anwender.Jahr;
                DbConn.QuickFill(tabDesc, recList);

                // A mobile client whose query returns no rows is skipped. Clients later in the
                // list are still processed.
                if (recList.Count == 0)
                {
                    continue;
                }

                foreach (RecordObjektStatus objektStatus in recList)
                {
                    // Each status row becomes one change record with table id 50 and state 12,
                    // using the object id as both Id and Referenzid. Its payload is an OBJEKT_JAHR
                    // element wrapping the XML record.
                    RecordChange rChange = new RecordChange
                    {
                        Id = objektStatus.Id,
                        Tabid = 50,
                        Transid = 1,
                        State = 12,
                        Referenzid = objektStatus.Id,
                        Data = "<OBJEKT_JAHR>\n" +
                                new XmlDataRecord(anwender.Jahr)
                                {
                                    Valuelist =
                                    {
                                        new DataPair {Name = "OBJEKTID", Value = objektStatus.Id},
                                        new DataPair {Name = "ARBEITSSTATUS", Value = objektStatus.ArbeitsStatus},
                                        new DataPair {Name = "TERMINSTATUS", Value = objektStatus.TerminStatus }
                                    }
                                }.ToXmlString() +
                                "</OBJEKT_JAHR>"
                    };
                    changeList.Add(rChange);
                }

                Sh.SendProgressMsg(this, new StatusChangedEventArgs() { ClientName = anwender.Name, WorkFlowKey = SyncState.TaskId.ToString(), Message = "Arbeitsstatus in XML schreiben" });
                if (changeList.Count > 0)
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(changeList.GetType());
                    // The path is built by plain concatenation, so the file is placed inside the
                    // LOG folder only when DataPath ends with a separator. It shares its ".xml"
                    // name with RewriteVorjahresTermine, so whichever rewrite runs later
                    // overwrites the other's file for that client.
                    using (System.IO.StreamWriter wrtr = new System.IO.StreamWriter(DevInfo.Config.DataPath + @"LOG\" + DataExchange.CreateLogfileName(DevInfo.IsServer, anwender.Name) + ".xml"))
                    {
                        serializer.Serialize(wrtr, changeList);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// For every mobile client, exports last-year service records as change records with table
        /// id 202 and state 13, written to the same per-client XML file as RewriteArbeitsStatus.
        /// </summary>
        private void RewriteVorjahresTermine()
        {
            foreach (RecordAnwender anwender in DevInfo.DbLoader.Anwender.Where(p => p.IsMobile))
            {
                RecordList<RecordChange> changeList = new RecordList<RecordChange>();

                Sh.SendProgressMsg(this, new StatusChangedEventArgs() { ClientName = anwender.Name, WorkFlowKey = SyncState.TaskId.ToString(), Message = "Vorjahrestermine aktualisieren" });

                RecordList<RecVwLeistung> recVwLeistungList = new RecordList<RecVwLeistung>();
                // Two passes refill the same list: pool services first, then appointment services.
                // The change list collects records from both passes into one file per client.
                for (int tabFile = 0; tabFile < 2; tabFile++)
                {
                    // A new description is fetched on each pass so that @Jahr is set on the query
                    // actually being filled.
                    TablesChanges vorjahresTermine = new TablesChanges(DevInfo.Config.IsPc);
                    TableDescription tabDesc = tabFile == 0 ? vorjahresTermine.GetTableDescription("REWRITEPOOLLEISTUNG") : vorjahresTermine.GetTableDescription("REWRITETERMINLEISTUNG");
                    tabDesc.GetParameterByName("@Jahr").Value = anwender.Jahr;
                    recVwLeistungList.Clear();
                    DbConn.QuickFill(tabDesc, recVwLeistungList);

                    // An empty pass is skipped, but the other pass can still fill the change list
                    // for this client.
                    if (recVwLeistungList.Count == 0) { continue; }

                    foreach (RecVwLeistung mLeistung in recVwLeistungList)
                    {
                        // Kbid serves as both Id and Referenzid. The XML record takes the
                        // service's own year, not the client's, and PLANLEISTUNG carries the
                        // service row Id.
                        RecordChange rChange = new RecordChange
                        {
                            Id = mLeistung.Kbid,
                            Tabid = 202,
                            Transid = 1,
                            State = 13,
                            Referenzid = mLeistung.Kbid,
                            Data = "<LEISTUNG>\n" +
                                    new XmlDataRecord(mLeistung.Jahr)
                                    {
                                        Valuelist =
                                        {
                                            new DataPair {Name = "KBID", Value = mLeistung.Kbid},
                                            new DataPair {Name = "OBJEKT", Value = mLeistung.Objekt},
                                            new DataPair {Name = "JAHR", Value = mLeistung.Jahr},
                                            new DataPair {Name = "TARIF", Value = mLeistung.Tarif},
                                            new DataPair {Name = "KEHRUNGPLAN", Value = mLeistung.Kehrungplan},
                                            new DataPair {Name = "KEHRUNG", Value = mLeistung.Kehrung},
                                            new DataPair {Name = "MITARBEITER", Value = mLeistung.Mitarbeiter},
                                            new DataPair {Name = "PLANTAG", Value = mLeistung.Plantag},
                                            new DataPair {Name = "KEHRTAG", Value = mLeistung.Kehrtag},
                                            new DataPair {Name = "VERSUCHE", Value = mLeistung.Versuche},
                                            new DataPair {Name = "ERSCHWERNIS", Value = mLeistung.Erschwernis},
                                            new DataPair {Name = "BRENNSTOFF", Value = mLeistung.Brennstoff},
                                            new DataPair {Name = "KEHRINFO", Value = mLeistung.Kehrinfo},
                                            new DataPair {Name = "STK", Value = mLeistung.Stk},
                                            new DataPair {Name = "GM", Value = mLeistung.Gm},
                                            new DataPair {Name = "PAUSCHALE", Value = mLeistung.Pauschale},
                                            new DataPair {Name = "ZUSCHLAG", Value = mLeistung.Zuschlag},
                                            new DataPair {Name = "GEBZUSCHLAG", Value = mLeistung.Gebzuschlag},
                                            new DataPair {Name = "PLANLEISTUNG", Value = mLeistung.Id},
                                            new DataPair {Name = "PLANMITARBEITER", Value = mLeistung.Planmitarbeiter},
                                            new DataPair {Name = "BEZEICHNUNG", Value = mLeistung.Bezeichnung},
                                            new DataPair {Name = "LFDNR", Value = mLeistung.Lfdnr},
                                            new DataPair {Name = "TEXT", Value = mLeistung.Text},
                                            new DataPair {Name = "RECHNUNGSTEXT", Value = mLeistung.Rechnungstext},
                                            new DataPair {Name = "JAHRESMODUS", Value = mLeistung.Jahresmodus},
                                            new DataPair {Name = "JAHRNEXT", Value = mLeistung.Jahrnext},
                                            new DataPair {Name = "KUNDE", Value = mLeistung.Kunde},
                                            new DataPair {Name = "PARTEIID", Value = mLeistung.Parteiid},
                                            new DataPair {Name = "RAUCHFANG", Value = mLeistung.Rauchfang},
                                            new DataPair {Name = "FEUERSTAETTE", Value = mLeistung.Feuerstaette},
                                            new DataPair {Name = "LETZTEKEHRUNG", Value = mLeistung.Letztekehrung},
                                            new DataPair {Name = "KURZTEXT", Value = mLeistung.Kurztext},
                                            new DataPair {Name = "TEXTFELD1", Value = mLeistung.Textfeld1},
                                            new DataPair {Name = "TEXTFELD2", Value = mLeistung.Textfeld2},
                                            new DataPair {Name = "TEXTFELD3", Value = mLeistung.Textfeld3},
                                            new DataPair {Name = "GRUPPE", Value = mLeistung.Gruppe},
                                            new DataPair {Name = "VERBERGEN", Value = mLeistung.Verbergen}
                                        }
                                    }.ToXmlString() +
                                    "</LEISTUNG>"
                        };
                        changeList.Add(rChange);
                    }
                }

                Sh.SendProgressMsg(this, new StatusChangedEventArgs() { ClientName = anwender.Name, WorkFlowKey = SyncState.TaskId.ToString(), Message = "Vorjahrestermine in XML schreiben" });
                // A client with no rows in either pass gets no file, and any file written earlier
                // for that client stays unchanged.
                if (changeList.Count > 0)
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(changeList.GetType());
                    using (System.IO.StreamWriter wrtr = new System.IO.StreamWriter(DevInfo.Config.DataPath + @"LOG\" + DataExchange.CreateLogfileName(DevInfo.IsServer, anwender.Name) + ".xml"))
                    {
                        serializer.Serialize(wrtr, changeList);
                    }
                }
            }
        }
    }
}
