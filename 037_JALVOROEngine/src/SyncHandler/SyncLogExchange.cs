/*
 * Processes the files in the LOG folder of the data path that belong to this side, one by one in
 * name order, and removes each one that was handled. The name prefix picks the files: the server
 * reads every file starting with 1_, and a device reads only those starting with 0_ followed by
 * its own name. Change lists are deserialized into CHANGES rows for a later apply step.
 * Acknowledgement files run one status update per line inside a transaction, and database files go
 * to the overridable ReadFbkFile. A failing file is logged and reported and flags the run as
 * erroneous, but the remaining files are still read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using MHSingleton;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using WNClassLibrary;
using WNInterfaces;

namespace JALVORO.Engine.SyncHandler
{
    /// <summary>
    /// Reads the files the other side left in DataPath/LOG (task 18; on the server the devices'
    /// 1_ files, on a device the 0_ files meant for it): the change lists (.xml) go into CHANGES
    /// to be applied (state 2x), the acknowledgements ("Change:range;id;status" in .acc) set the
    /// state of the sent changes (LOG_TOSYNC), a received database (.fbk) is handed to
    /// ReadFbkFile. A file that could be read is removed; a line of an unknown command is reported.
    /// </summary>
    public class SyncLogExchange : SyncBase
    {
        public SyncLogExchange(DbController cont) : base(cont)
        {
        }

        private string LogPath => Path.Combine(DevInfo.Config.DataPath, "LOG");

        /// <summary>
        /// The concatenation binds only to the device branch: a server gets 1_, and a device named
        /// T7 gets 0_T7_.
        /// </summary>
        private string FilePrefix => DevInfo.IsServer ? "1_" : "0_" + DevInfo.Config.DeviceName + "_";

        protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
        {
            // Returns false only for another task id. It returns true otherwise, even when the
            // folder is missing or a file failed.
            if (syncTask.TaskId != SyncTask.ST_LOGEXCHANGE)
                return false;
            var dir = new DirectoryInfo(LogPath);
            if (!dir.Exists)
                return true;
            foreach (var file in dir.GetFiles(FilePrefix + "*").OrderBy(p => p.Name))
            {
                // The stop flag is checked before each file, so a stop leaves the remaining files
                // in the folder.
                if (Stopped)
                    break;
                try
                {
                    switch (file.Extension.ToLowerInvariant())
                    {
                        case ".xml":
                            // A file is deleted only when its reader returned true. Files with any
                            // other extension are neither read nor deleted.
                            if (ReadChanges(file))
                                file.Delete();
                            break;
                        case ".acc":
                            if (ReadCommands(file))
                                file.Delete();
                            break;
                        case ".fbk":
                            // The loop never deletes an .fbk file itself. In this class
                            // ReadFbkFile does nothing, so the file stays unless an override
                            // removes it.
                            ReadFbkFile(file, taskExecuter);
                            break;
                    }
                }
                catch (Exception exp)
                {
                    // The catch covers a single file, so one bad file does not stop the others.
                    // The delete is not reached, so that file remains in the folder.
                    SingletonProvider<MhErrorLogger>.Instance.Add(exp, MhLogEntry.MessageStatus.Error);
                    Sh?.SendErrorMsg(this, new StatusChangedEventArgs(-41, "Datei konnte nicht gelesen werden: " + file.Name, DataExchange.GetClientName(file.Name), exp));
                    SyncState.Error = true;
                }
            }
            return true;
        }

        /// <summary>A received database; only a device takes one.</summary>
        protected virtual void ReadFbkFile(FileInfo fileInfo, SyncTaskExecuter taskExecuter)
        {
        }

        private bool ReadChanges(FileInfo file)
        {
            RecordList<RecordChange> received;
            using (var reader = new StreamReader(file.FullName))
            {
                received = (RecordList<RecordChange>)new XmlSerializer(typeof(RecordList<RecordChange>)).Deserialize(reader);
            }
            string clientName = DataExchange.GetClientName(file.Name);
            Sh?.SendProgressMsg(this, new StatusChangedEventArgs { Message = received.Count + " Änderungen empfangen", ClientName = clientName, WorkFlowKey = "18" });
            var table = new TablesChanges(DevInfo.Config.IsPc).GetTableDescription("CHANGES");
            return DbConn.ExecuteDbTransaction(trans =>
            {
                foreach (RecordChange change in received)
                {
                    // Only the change bits (the last digit) are kept, and 20 is added to mark the
                    // change as received and still to apply; for example, a sent state 11 becomes
                    // 21.
                    change.State = (short)(change.State % 10 + 20);
                    change.Table = table;
                    change.UpdateState = RecordBase.UpdateStates.Insert;
                    // Each change is posted as a new CHANGES row. One that fails is reported and
                    // skipped, and the rest still go in.
                    if (!trans.PostUpdates(table, change))
                        Sh?.SendErrorMsg(this, new StatusChangedEventArgs(-41, "Änderung " + change.Id + " nicht übernommen", clientName, trans.LastException));
                }
                // WorkDone is raised here but never reset, so work recorded for an earlier file is
                // kept.
                SyncState.WorkDone = SyncState.WorkDone || received.Count > 0;
                return true;
            });
        }

        private bool ReadCommands(FileInfo file)
        {
            string clientName = DataExchange.GetClientName(file.Name);
            // Blank lines are dropped. Each remaining line is a command, a colon and parameters,
            // split at the first colon.
            var lines = File.ReadAllLines(file.FullName).Where(p => !string.IsNullOrWhiteSpace(p)).ToList();
            return DbConn.ExecuteDbTransaction(trans =>
            {
                foreach (var line in lines)
                {
                    int pos = line.IndexOf(':');
                    // With no colon, or a colon as the first character, the whole line is the
                    // command and the parameters are empty.
                    string command = pos > 0 ? line.Substring(0, pos) : line;
                    string param = pos > 0 ? line.Substring(pos + 1) : "";
                    switch (command)
                    {
                        case "Change":
                            var parts = param.Split(';');
                            // Change needs three integers, range;id;status. For example,
                            // Change:3;1205;2 gives idRange 3, id 1205 and status 2. Any other
                            // form is reported, and that line alone is skipped.
                            if (parts.Length < 3 || !int.TryParse(parts[0], out int idRange) || !int.TryParse(parts[1], out int id) || !int.TryParse(parts[2], out int status))
                            {
                                Sh?.SendErrorMsg(this, new StatusChangedEventArgs(-41, "Fehlerhafter Befehl: " + line, clientName));
                                break;
                            }
                            var cmd = new SqlCommand(TablesChanges.SQL_APPLY_SYNC);
                            cmd.Parameters.Add(new SqlParameterData("@Status", DbType.Int16, (object)(short)status));
                            cmd.Parameters.Add(new SqlParameterData("@Id", DbType.Int32, (object)id));
                            cmd.Parameters.Add(new SqlParameterData("@Idrange", DbType.Int32, (object)idRange));
                            trans.ExecuteCommand(cmd);
                            break;
                        // ChangeMaxId is accepted and ignored, so it is not reported as unknown.
                        case "ChangeMaxId":
                            break;
                        default:
                            Sh?.SendErrorMsg(this, new StatusChangedEventArgs(-41, "Unbekannter Befehl: " + line, clientName));
                            break;
                    }
                }
                // The lambda always returns true, so whether the file is deleted rests on what
                // ExecuteDbTransaction returns.
                return true;
            });
        }
    }
}
