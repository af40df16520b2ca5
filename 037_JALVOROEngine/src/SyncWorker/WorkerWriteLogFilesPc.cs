/*
 * Collects one user's pending sync activities from the change log. Each activity that passes the
 * schema check becomes a RecordChange that carries an XML fragment of its field values, and all of
 * them are serialized into one XML file in the LOG folder. WriteLogFiles drives the run. It first
 * runs a year-check procedure, then loads the activity rows. For each accepted row it calls
 * CreateChangeRecord, which appends to the shared changes field, and ApplySync, which writes a
 * status back to LOG_TOSYNC. Blob and pen-PDF ids gathered in the loop are exported as separate
 * XML files afterwards, on non-server installs. Stop sets a flag that the loop checks on every
 * row.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using MHSingleton;
using WNClassLibrary;
using QuaneNo.Records;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.SyncWorker
{
    /// <summary>
    /// The changes list and the stopWork flag are instance fields shared by WriteLogFiles,
    /// CreateChangeRecord and Stop, so a run's output stays on the instance until the next
    /// WriteLogFiles call clears it.
    /// </summary>
    public class WorkerWriteLogFilesPc : DbConnectionBase
    {
        /// <summary>
        /// Holds one RecordChange per applied activity. It is cleared at the start of WriteLogFiles
        /// and becomes the body of the XML file, and its count decides the method's return value.
        /// </summary>
        private readonly RecordList<RecordChange> changes;

        /// <summary>
        /// Supplies the LOGACTIVITIES, LOGFIELDS and LOGBLOBFIELDS query descriptions and is built
        /// with the IsPc flag.
        /// </summary>
        private readonly TableCollection tableDefinition;
        /// <summary>
        /// Used to accept or reject records through CheckRecord and to tell whether a field is
        /// binary when decoding blob-field values.
        /// </summary>
        private readonly DbSchema dbSchema;
        private StatusEventHandler sh;
        /// <summary>
        /// Reset to false just before the activity loop starts, so a Stop call made before that
        /// point is overwritten.
        /// </summary>
        private bool stopWork;


        public WorkerWriteLogFilesPc(DbController cont) : base(cont)
        {
            this.tableDefinition = new TablesChanges(this.DevInfo.Config.IsPc);
            this.dbSchema = this.Controller.DataProvider.GetDataModul("DBSchema") as DbSchema;
            this.changes = new RecordList<RecordChange>();
        }

        protected StatusEventHandler Sh
        {
            // Resolved on first use and then cached; the as cast yields null if the module is not
            // a StatusEventHandler.
            get => this.sh ?? (this.sh = this.Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler);
        }

        public void Stop()
        {
            // Only sets the flag. The loop leaves before the next row, rows already handled keep
            // their status updates, and the XML file is still written from what was gathered.
            this.stopWork = true;
        }

        /// <summary>
        /// Erstellen der Protokoll-XML Datei
        /// </summary>
        /// <returns>true - wenn es Änderungen gab</returns>
        public bool WriteLogFiles(RecordAnwender anwender)
        {
            // A user marked for a full database transfer, or a non-PC configuration, gets no
            // export; both cases return false, the same result as "no changes".
            if (anwender.NeedNewDatabase)
                return false;
            if (!this.DevInfo.Config.IsPc)
                return false;
            // Clearing here limits the list to the current user's run.
            this.changes.Clear();
            RecordList<RecordActivity> log = new RecordList<RecordActivity>();
            log.Clear();
            TableDescription getLogRecords = this.tableDefinition.GetTableDescription("LOGACTIVITIES");
            // Server installs filter log rows by the user's id range, and all other installs pass
            // 0.
            getLogRecords.GetParameterByName("@Idrange").Value = this.DevInfo.IsServer ? anwender.Idrange : (short)0;
            // These id lists are filled during the loop and used only after the log connection is
            // closed.
            List<int> blobList = new List<int>();
            List<int> epenList = new List<int>();
            using (IDataConnection conn = this.DbConn.OpenDataConnection(anwender.Login))
            {
                if (conn == null)
                {
                    this.Sh.SendErrorMsg(this, new StatusChangedEventArgs
                    {
                        MessId = -20,
                        Message = "Datenbankverbindung nicht möglich - " + anwender.Login.Username + " Rolle: "
                                  + anwender.Login.Role,
                        WorkFlowKey = "XML0",
                        ClientName = anwender.Name
                    });
                    return false;
                }

                this.Sh.SendProgressMsg(this, new StatusChangedEventArgs
                {
                    Message = "Synchronisationsjahr ausfiltern",
                    WorkFlowKey = "XML1",
                    ClientName = anwender.Name
                });
                // The year check runs in its own transaction ahead of loading, and ApplyWrongYear
                // swallows its errors, so loading always goes on.
                using (IDataTransaction trans1 = conn.GetDataTransaction(false))
                {
                    this.ApplyWrongYear(trans1, anwender);
                }

                this.Sh.SendProgressMsg(this, new StatusChangedEventArgs
                {
                    Message = "XML-Änderungen laden",
                    WorkFlowKey = "XML2",
                    ClientName = anwender.Name
                });
                using (IDataTransaction trans = conn.GetDataTransaction(false))
                {
                    trans.Fill(getLogRecords, log);
                    // With no pending rows the method returns false without writing a file or
                    // exporting blobs.
                    if (log.Count == 0)
                        return false;

                    this.Sh.SendProgressMsg(this, new StatusChangedEventArgs
                    {
                        Message = "XML-Datei erzeugen",
                        WorkFlowKey = "XML3",
                        ClientName = anwender.Name,
                        CurrCnt = 0,
                        MaxCnt = log.Count
                    });
                    // Holds every activity id and chained log-field id already handled, so a later
                    // row whose id was pulled in by an earlier activity is skipped.
                    HashSet<int> idList = new HashSet<int>();
                    int cnt = 0;
                    int zaehler = 0;
                    this.stopWork = false;
                    try
                    {
                        foreach (RecordActivity activity in log)
                        {
                            // Reports progress every 100 rows; cnt counts skipped rows too, so row
                            // 200 reports 200 of log.Count.
                            if (++cnt % 100 == 0)
                                this.Sh.SendProgressMsg(this, new StatusChangedEventArgs
                                {
                                    Message = "XML-Datei erzeugen",
                                    WorkFlowKey = "XML3",
                                    ClientName = anwender.Name,
                                    CurrCnt = cnt,
                                    MaxCnt = log.Count
                                });
                            if (this.stopWork)
                                break;
                            if (!activity.Id.HasValue)
                                continue;
                            if (idList.Contains(activity.Id.Value))
                                continue;
                            // The record starts with only table info and year, and this first
                            // CheckRecord decides whether fields are loaded at all; rows rejected
                            // here get status 1 through ApplySync.
                            var record = new XmlDataRecord(activity.Jahr) { TableId = (int)activity.Tabid, TableName = activity.Tabname, State = activity.State };
                            if (this.dbSchema.CheckRecord(record, anwender))
                            {
                                // Starts with the activity's own id; CreateChangeRecord adds the
                                // id of each log-field row it reads.
                                var needIds = new HashSet<int> { activity.Id.Value };
                                var success = this.CreateChangeRecord(record, activity, anwender, needIds, trans);
                                // Rejected results still get status updates but add no blob or pen
                                // ids and don't count toward the limit; AppliedRetry results do.
                                if (success != ApplyMode.Rejected)
                                {
                                    this.PrepareBlobList(record.TableId, activity.Referenzid, blobList);
                                    this.PrepareEpenList(record, epenList);
                                    ++zaehler;
                                }
                                // The limit is 30000 for Typ "5" and 60000 otherwise, checked
                                // after incrementing, so the 30001st counted change for Typ "5"
                                // trips it. The transaction is rolled back, the user is marked for
                                // a new database, Typ "4" becomes "6" and "5" becomes "7", and no
                                // file is written.
                                if (zaehler > (anwender.Typ == "5" ? 30000 : 60000))
                                {
                                    this.Sh.SendErrorMsg(this, new StatusChangedEventArgs
                                    {
                                        MessId = -41,
                                        Message = "Maximale Anzahl Änderungen überschritten! - Datenbank muss neu übertragen werden!",
                                        WorkFlowKey = "XML3",
                                        ClientName = anwender.Name,
                                        CurrCnt = cnt,
                                        MaxCnt = log.Count
                                    });
                                    trans.Rollback();
                                    anwender.NeedNewDatabase = true;
                                    if (anwender.Typ == "4")
                                        anwender.Typ = "6";
                                    else if (anwender.Typ == "5")
                                        anwender.Typ = "7";
                                    return false;
                                }

                                // ApplySync gives the activity's own id a plain status update, and
                                // every other collected id gets the same status plus ChainedId set
                                // to this activity id.
                                foreach (int recId in needIds)
                                    this.ApplySync(anwender, trans, activity.Id.Value, recId, success);
                                idList.UnionWith(needIds);
                            }
                            else
                                this.ApplySync(anwender, trans, activity.Id.Value, activity.Id.Value, ApplyMode.Rejected);

                        }
                        this.Sh.SendProgressMsg(this, new StatusChangedEventArgs { Message = "XML-Datei schreiben", WorkFlowKey = "XML4", ClientName = anwender.Name });
                        if (this.changes.Count > 0)
                        {
                            // The serializer is built from the runtime type of the list, and the
                            // file name comes from DataExchange.CreateLogfileName under DataPath
                            // plus "LOG\\". An empty list writes no file, but XML5 progress is
                            // still reported.
                            var xmlserializer = new XmlSerializer(this.changes.GetType());
                            using (var sw = new StreamWriter(this.DevInfo.Config.DataPath + "LOG\\" + DataExchange.CreateLogfileName(this.DevInfo.IsServer, anwender.Name) + ".xml"))
                                xmlserializer.Serialize(sw, this.changes);
                        }
                        this.Sh.SendProgressMsg(this, new StatusChangedEventArgs { Message = "XML-Datei geschrieben", WorkFlowKey = "XML5", ClientName = anwender.Name });
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception in the loop or while writing is logged as fatal and the
                        // transaction is rolled back; blob and pen exports are then skipped.
                        SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Fatal);
                        trans.Rollback();
                        return false;
                    }
                }
            }

            // Reached after a normal end of the loop or after Stop, but not after the limit, an
            // empty log or an exception.
            if (!this.DevInfo.IsServer)
            {
                this.CreateBlobRecords(blobList);
                this.CreateEPenRecords(epenList);
            }

            // The list stays on the instance after returning.
            return this.changes.Count > 0;
        }

        /// <summary>
        /// Table 74 reads PDFID and table 13 reads REFERENZID. The value must be non-empty text
        /// that parses as an int, so "512" becomes 512, and anything unparseable is dropped
        /// silently. Duplicates are kept, so the same id can be fetched again and written to the
        /// same file name.
        /// </summary>
        private void PrepareEpenList(XmlDataRecord data, List<int> epenList)
        {
            object blobRef = null;
            if (data.TableId == 74)
                blobRef = data.GetValue("PDFID");
            else if (data.TableId == 13)
                blobRef = data.GetValue("REFERENZID");
            if (blobRef == null) return;
            if (string.IsNullOrEmpty(blobRef.ToString())) return;
            try
            {
                epenList.Add(int.Parse(blobRef.ToString()));
            }
            catch { }
        }

        /// <summary>
        /// Uses a separate connection opened with BlobParams and skips the export silently if that
        /// connection is null. Each DATEN row found for an id is written once per target user, for
        /// example prefix "1_", user "A" and id 17 give "1_A_DAT_17.xml".
        /// </summary>
        private void CreateBlobRecords(List<int> blobList)
        {
            if (!blobList.Any())
                return;
            TablesBlobdata blobs = new TablesBlobdata();
            TableDescription getBlobs = blobs.GetTableDescription("DATEN");
            using (IDataConnection connBlobs = this.DbConn.OpenDataConnection(((IBeldadexConfiguration)this.DevInfo.Config).BlobParams))
            {
                if (connBlobs == null)
                    return;
                using (IDataTransaction trans = connBlobs.GetDataTransaction(false))
                {
                    foreach (int id in blobList)
                    {
                        getBlobs.GetParameterByName("@Id").Value = id;
                        RecordList<RecordBlobDaten> blobDaten = new RecordList<RecordBlobDaten>();
                        trans.Fill(getBlobs, blobDaten);
                        foreach (RecordBlobDaten blobDaten1 in blobDaten)
                        {
                            // On a server the targets are all users with Typ "4"; otherwise the
                            // only target is DieserAnwender.
                            IEnumerable<RecordAnwender> anwenders = this.DevInfo.IsServer ? this.DevInfo.DbLoader.Anwender.Where(p => p.Typ == "4") : this.DevInfo.DbLoader.Anwender.Where(p => p == this.DevInfo.DbLoader.DieserAnwender);
                            foreach (RecordAnwender anwender in anwenders)
                            {
                                XmlSerializer xmlserializer = new XmlSerializer(blobDaten1.GetType());
                                var fileName = (this.DevInfo.IsServer ? "0_" : "1_") + anwender.Name + "_DAT_" + blobDaten1.Id + ".xml";
                                using (var sw = new StreamWriter(Path.Combine(Path.Combine(this.DevInfo.Config.DataPath, "LOG"), fileName)))
                                    xmlserializer.Serialize(sw, blobDaten1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each id, loads its EPENPDF rows and fills each row's Epen list from the EPEN query
        /// keyed by the same list id. The whole PDF record, child list included, is then serialized
        /// per target user as "_EPEN_" files, using the same prefix and target rules as blob
        /// exports.
        /// </summary>
        private void CreateEPenRecords(List<int> epenList)
        {
            if (!epenList.Any())
                return;
            using (IDataConnection connBlobs = this.DbConn.OpenDataConnection(((IBeldadexConfiguration)this.DevInfo.Config).BlobParams))
            {
                if (connBlobs == null)
                    return;
                using (IDataTransaction trans = connBlobs.GetDataTransaction(false))
                {
                    foreach (int id in epenList)
                    {
                        TablesBlobdata blobs = new TablesBlobdata();
                        TableDescription getEpenPdf = blobs.GetTableDescription("EPENPDF");
                        getEpenPdf.GetParameterByName("@Id").Value = id;
                        RecordList<RecordEpenPdf> epenpdfList = new RecordList<RecordEpenPdf>();
                        trans.Fill(getEpenPdf, epenpdfList);
                        foreach (RecordEpenPdf epenpdf in epenpdfList)
                        {
                            epenpdf.Epen = new RecordList<RecordEpenDaten>();
                            TableDescription getEpen = blobs.GetTableDescription("EPEN");
                            getEpen.GetParameterByName("@Id").Value = id;
                            trans.Fill(getEpen, epenpdf.Epen);

                            IEnumerable<RecordAnwender> anwenders = this.DevInfo.IsServer ? this.DevInfo.DbLoader.Anwender.Where(p => p.Typ == "4") : this.DevInfo.DbLoader.Anwender.Where(p => p == this.DevInfo.DbLoader.DieserAnwender);
                            foreach (RecordAnwender anwender in anwenders)
                            {
                                XmlSerializer xmlserializer = new XmlSerializer(epenpdf.GetType());
                                var fileName = (this.DevInfo.IsServer ? "0_" : "1_") + anwender.Name + "_EPEN_" + epenpdf.Id + ".xml";
                                using (var sw = new StreamWriter(Path.Combine(Path.Combine(this.DevInfo.Config.DataPath, "LOG"), fileName)))
                                    xmlserializer.Serialize(sw, epenpdf);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns Applied when a change is added, Rejected when there are no values or the schema
        /// refuses the record, and AppliedRetry on any exception, which ApplySync records as status
        /// 6. If bit 4 is set in activity.State, no fields are read and newState is 4.
        /// </summary>
        private ApplyMode CreateChangeRecord(XmlDataRecord data, RecordActivity activity, RecordAnwender anwender, HashSet<int> idList, IDataTransaction trans)
        {
            try
            {
                int newState = 0;
                RecordList<RecordLogField> res = new RecordList<RecordLogField>();
                if ((activity.State & 4) != 4)
                {
                    // Runs once, or twice for tables where HasBlobs is true. Pass 0 reads
                    // LOGFIELDS and pass 1 reads LOGBLOBFIELDS, and both write into the same data
                    // record.
                    for (int test = 0; test <= (DataCheckTables.HasBlobs(activity.Tabid) ? 1 : 0); test++)
                    {
                        res.Clear();
                        TableDescription getRecord = test == 0 ? this.tableDefinition.GetTableDescription("LOGFIELDS") : this.tableDefinition.GetTableDescription("LOGBLOBFIELDS");
                        getRecord.GetParameterByName("@Logid").Value = activity.Referenzid;
                        getRecord.GetParameterByName("@Id").Value = activity.Id;
                        getRecord.GetParameterByName("@Tabid").Value = activity.Tabid;
                        getRecord.GetParameterByName("@Idrange").Value = this.DevInfo.IsServer ? anwender.Idrange : (short)0;
                        trans.Fill(getRecord, res);
                        if (res.Count > 0)
                        {
                            foreach (RecordLogField change in res)
                            {
                                // A field row whose State is exactly 4 ends the current pass, and
                                // values set before it stay.
                                if (change.State == 4)
                                    break;
                                // ORs the field states together, so states 1 and 2 give 3, which
                                // is stored below as 13.
                                newState |= change.State;
                                // In the blob pass, non-null values of non-binary fields are byte
                                // arrays decoded as Windows-1252 text; binary fields and nulls are
                                // stored unchanged.
                                if (test == 1 && change.Fieldvalue != System.DBNull.Value && !this.dbSchema.FieldIsBinary(data.TableId, change.Fieldname))
                                    data.SetValue(change.Fieldname, System.Text.Encoding.GetEncoding(1252).GetString((byte[])change.Fieldvalue));
                                else
                                    data.SetValue(change.Fieldname, change.Fieldvalue);
                                if (change.Id.HasValue)
                                    idList.Add(change.Id.Value);
                            }
                        }
                    }
                }
                else
                {
                    newState = 4;
                    if (activity.Id.HasValue)
                        idList.Add(activity.Id.Value);
                }

                // A deletion (activity.State exactly 4) passes with no values, and everything else
                // needs at least one field. This second CheckRecord sees the filled values.
                if (data.Valuelist.Count > 0 || activity.State == 4)
                {
                    if (this.dbSchema.CheckRecord(data, anwender))
                    {
                        var change = new RecordChange();
                        change.Id = activity.Id;
                        change.Tabid = activity.Tabid;
                        change.Transid = activity.Transid;
                        // Adds 10 to the combined state, so a deletion is stored as 14 and field
                        // states 1|2 as 13.
                        change.State = (short)(newState + 10);
                        change.Referenzid = activity.Referenzid;

                        // Chained values are merged before ToXmlString, so they end up in the
                        // fragment, which is wrapped in an element named after the table.
                        this.PrepareChainedData(change, data, trans);
                        change.Data = "<" + activity.Tabname + ">\n" + data.ToXmlString() + "</" + activity.Tabname +
                                      ">";

                        this.changes.Add(change);
                        return ApplyMode.Applied;
                    }

                    return ApplyMode.Rejected;
                }

                return ApplyMode.Rejected;
            }
            catch (System.Exception ex)
            {
                // Values and needIds already added by this point remain, so those ids also get
                // status 6.
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Warning);
                return ApplyMode.AppliedRetry;
            }
        }

        private void PrepareChainedData(RecordChange change, XmlDataRecord data, IDataTransaction trans)
        {
            TableCollection links = DataCheckTables.GetChainedTables(change);
            if (links == null)
                return;
            foreach (TableDescription link in links)
            {
                var result = new RecordList<RecordFields>();
                link.Parameters[0].Value = data.GetValue(link.Parameters[0].Name.Remove(0, 1).ToUpper());
                trans.Fill(link, result);
                foreach (var res in result)
                {
                    foreach (var field in res.Fields)
                        data.SetValue(field.Name, field.Value);
                }
            }
        }

        /// <summary>
        /// Only tables 13 and 52 that have a reference id add it to the blob list.
        /// </summary>
        private void PrepareBlobList(int tableId, int? referenzId, List<int> blobList)
        {
            if (!referenzId.HasValue)
                return;
            if (tableId == 13 ||
                tableId == 52)
            {
                blobList.Add(referenzId.Value);
                return;
            }
        }

        private void ApplySync(RecordAnwender anwender, IDataTransaction trans, int activityId, int id, ApplyMode success)
        {
            int status = success == ApplyMode.Rejected ? 1
                             : (success == ApplyMode.AppliedRetry ? 6 : 2);
            int idrange = this.DevInfo.IsServer ? anwender.Idrange.GetValueOrDefault() : 0;
            // Ids collected from log fields, which differ from the activity id, get the ChainedId
            // variant so they point back to their activity.
            SqlCommand up = activityId == id ? new SqlCommand("UPDATE LOG_TOSYNC SET Status=@Status WHERE ID=@Id AND IDRANGE=@Idrange"
                .Replace("@Idrange", idrange.ToString(CultureInfo.InvariantCulture))
                .Replace("@Id", id.ToString(CultureInfo.InvariantCulture))
                .Replace("@Status", status.ToString(CultureInfo.InvariantCulture)))
                                         : new SqlCommand("UPDATE LOG_TOSYNC SET Status=@Status, ChainedId=@ChainedId WHERE ID=@Id AND IDRANGE=@Idrange"
                                             .Replace("@Idrange", idrange.ToString(CultureInfo.InvariantCulture))
                                             .Replace("@Id", id.ToString(CultureInfo.InvariantCulture))
                                             .Replace("@ChainedId", activityId.ToString(CultureInfo.InvariantCulture))
                                             .Replace("@Status", status.ToString(CultureInfo.InvariantCulture)));
            trans.ExecuteCommand(up, false);
        }

        /// <summary>
        /// Fills the CHECK_SYNCYEAR procedure call with the id range and the user's year, and logs
        /// failures as warnings without rethrowing, so the export goes on.
        /// </summary>
        private void ApplyWrongYear(IDataTransaction trans, RecordAnwender anwender)
        {
            try
            {
                int idrange = this.DevInfo.IsServer ? anwender.Idrange.GetValueOrDefault() : 0;
                SqlCommand up = new SqlCommand("EXECUTE PROCEDURE CHECK_SYNCYEAR (@Idrange, @Jahr)".Replace("@Idrange", idrange.ToString(CultureInfo.InvariantCulture)).Replace("@Jahr", anwender.Jahr.ToString()));
                trans.ExecuteCommand(up, false);
            }
            catch (System.Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Warning);
            }
        }
    }
}
