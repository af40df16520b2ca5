/*
 * Creates the mobile client databases for a full sync. CreateMobileDbs runs the steps in a fixed
 * order. First PrepareFbDatabase calls a stored procedure for each selected client inside one
 * transaction; only if that succeeds are the client's old files deleted from LOG, TMP and SDF.
 * After that, non-Android clients get Firebird backups through FbGbakHandler, and Android clients
 * get a copy of a single data pump file. Progress and results are reported through the
 * StatusEventHandler module, which is looked up lazily. Backup completion is passed on to the
 * doOnFinished callback given at construction.
 */
using MHSingleton;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WNClassLibrary;
using WNDataPump;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using JALVORO.Engine.Helper;

namespace JALVORO.Engine.SyncWorker
{
    public class WorkerDbCreator : DataModulBase
    {
        /// <summary>
        /// Both module fields are filled on first use by the properties below and reused after
        /// that.
        /// </summary>
        private StatusEventHandler sh = null;
        private CommunicationHandler communicationhandler = null;
        /// <summary>
        /// This callback is handed to every FbGbakHandler this class creates, so all Firebird
        /// backups report their completion to the same place.
        /// </summary>
        private readonly FbGbakHandler.OnNotifyGbakFinished doOnFinished;

        /// <summary>
        /// The module is looked up by name through the controller's data provider. If the lookup
        /// gives null or another type, `as` yields null, the field stays null, and the next access
        /// looks it up again.
        /// </summary>
        protected StatusEventHandler Sh => sh ?? (sh = Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler);
        protected CommunicationHandler Communicationhandler => communicationhandler ?? (communicationhandler = Ctrl.DataProvider.GetDataModul("CommunicationHandler") as CommunicationHandler);

        public WorkerDbCreator(DbController cont, FbGbakHandler.OnNotifyGbakFinished doOnFinished) : base(cont) 
        {
            this.doOnFinished = doOnFinished;
        }

        /// <summary>
        /// Returns true without doing anything when no client is selected. Returns false when
        /// preparation fails, when either build fails, or when any exception is thrown. The true
        /// from MakeFirebird only means that the backup calls returned without an exception.
        /// </summary>
        public bool CreateMobileDbs(FullSyncParams fullSyncParams)
        {
            try
            {
                // Keine Client ausgewählt
                if(!fullSyncParams.SelectedClients.Any())
                {
                    return true;
                }
                // Builds a display list with a trailing separator: clients "A" and "B" give "A, B,
                // ".
                string clients = "";
                var clientNames = fullSyncParams.SelectedClients.Select(p => p.Name).ToArray();

                foreach (var client in clientNames)
                {
                    clients += client + ", ";
                }
                Sh.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Neue Datenbanken erstellen", MobileClients = clients, WorkFlowKey = "20" });
                // Preparation runs before any file is deleted, so a failed preparation leaves the
                // old client files in place and builds nothing.
                bool ok = PrepareFbDatabase(fullSyncParams);
                if (!ok)
                {
                    // This failure report names the device from the config, not the client list.
                    Sh.SendNotificationMsg(this, new StatusChangedEventArgs { MessId = -2004, MobileClients = DevInfo.Config.DeviceName, Message = "Mobiler Client konnte nicht angelegt werden.", WorkFlowKey = "21" });
                    return false;
                }
                DeleteOldDbFiles(clientNames);
                // The clients are split by IsAndroidClient, so each client goes into exactly one
                // of the two builds.
                var firebirdClients = fullSyncParams.SelectedClients.Where(p => !p.IsAndroidClient).ToList();
                if (firebirdClients.Any())
                {
                    ok = MakeFirebird(firebirdClients);
                }

                var androidClients = fullSyncParams.SelectedClients.Where(p => p.IsAndroidClient).ToList();
                if (androidClients.Any())
                {
                    // The Android build runs even after a failed Firebird build; ok stays true
                    // only when both builds succeed.
                    ok = MakeSdf(androidClients) && ok;
                }
                if (ok)
                {
                    Sh.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2004, MobileClients = clients, Message = "Neue Datenbank wurde erstellt", WorkFlowKey = "21" });
                }
                else
                {
                    Sh.SendErrorMsg(this, new StatusChangedEventArgs { MessId = 2004, MobileClients = DevInfo.Config.DeviceName, Message = "Fehler beim Erstellen der Client-Datenbanken", WorkFlowKey = "21" });
                    Sh.SendApplicationInfoMsg(this, new StatusChangedEventArgs { MessId = 2004, MobileClients = clients, Message = "Fehler beim Erstellen der Datenbank", WorkFlowKey = "21" });
                }
                return ok;
            }
            catch (Exception ex)
            {
                // The exception is only logged; no status message is sent on this path.
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
                return false;
            }

            // This local function captures fullSyncParams for the pump year and for the failure
            // message.
            bool MakeSdf(IList<RecordAnwender> androidClients)
            {
                if (androidClients == null || !androidClients.Any()) // kein Android Client
                {
                    return true;
                }
                // The pump runs once for all Android clients, and each client then gets its own
                // copy of the same file.
                var pump = new DataPumpPVellefen(Controller);
                var isOk = pump.ExecuteDataPump((int)fullSyncParams.Jahr);
                if (isOk)
                {
                    // A successful pump without a file name still counts as a failure, and no
                    // notification is sent for it.
                    if (string.IsNullOrEmpty(pump.DbFileName))
                    {
                        return false;
                    }
                    foreach (RecordAnwender client in androidClients)
                    {
                        // Example: client "Tab1.x" with a pump file "a.sdf" becomes
                        // LOG\0_Tab1_PVellefen_20240102030405.sdf. The "0_" prefix matches the
                        // patterns in DeleteOldDbFiles.
                        var destName = Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), "0_" + Path.GetFileNameWithoutExtension(client.Name) + "_PVellefen_" + DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(pump.DbFileName));
                        // File.Copy without overwrite throws if the destination exists, and the
                        // outer catch then turns that into false.
                        File.Copy(pump.DbFileName, destName);
                    }
                    return true;
                }
                // Sent only when ExecuteDataPump itself reports failure.
                Sh.SendNotificationMsg(this, new StatusChangedEventArgs { MessId = 2003, Message = "Datenbank konnte NICHT erstellt werden", ZusatzInfo = fullSyncParams.ToString() });
                return false;
            }

            // Clients are split by MitRechnungen. Each group gets one backup file, either
            // Beldadex.fbk or BeldadexOR.fbk, and completion is reported through doOnFinished.
            bool MakeFirebird(IList<RecordAnwender> windowsClients)
            {
                try
                {
                    List<RecordAnwender> withInvoices = windowsClients.Where(p => p.MitRechnungen).ToList();
                    if (withInvoices.Any())
                    {
                        // Each group uses its own handler instance but shares the config, the
                        // status handler and the callback.
                        FbGbakHandler gBakHandler = new FbGbakHandler(DevInfo.Config.DbParams, Sh, DevInfo.Config.DataPath, doOnFinished);
                        gBakHandler.CreateTransportableBackup(withInvoices, Path.Combine(DevInfo.Config.DataPath, "SDF", "Beldadex.fbk"));
                    }
                    List<RecordAnwender> withoutInvoices = windowsClients.Where(p => !p.MitRechnungen).ToList();
                    if (withoutInvoices.Any())
                    {
                        FbGbakHandler gBakHandler = new FbGbakHandler(DevInfo.Config.DbParams, Sh, DevInfo.Config.DataPath, doOnFinished);
                        gBakHandler.CreateTransportableBackup(withoutInvoices, Path.Combine(DevInfo.Config.DataPath, "SDF", "BeldadexOR.fbk"));
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Returning false here makes CreateMobileDbs send its error messages, instead
                    // of the exception reaching the outer catch.
                    SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
                    return false;
                }
            }
        }

        /// <summary>
        /// Maps each client's Typ, then calls PREPARE_MOBILECLIENT for each client inside one
        /// transaction. Returns true only when every client's call succeeded.
        /// </summary>
        private bool PrepareFbDatabase(FullSyncParams fullSyncParams)
        {
            // The Typ values are mapped in place: "7" becomes "5" and "6" becomes "4". A null Typ
            // becomes "5" when a DeviceKey is set and "4" otherwise; any other value is kept. For
            // example, a null Typ with DeviceKey "K" becomes "5".
            bool ok = true;
            using (IDataConnection dbConn = DbConn.OpenDataConnection())
            {
                using(IDataTransaction trans = dbConn.GetDataTransaction(false))
                {
                    foreach (var client in fullSyncParams.SelectedClients)
                    {
                        if (client.Typ == "7")
                        {
                            client.Typ = "5";
                        }
                        else if (client.Typ == "6")
                        {
                            client.Typ = "4";
                        }
                        else if (client.Typ == null && !string.IsNullOrEmpty(fullSyncParams.DeviceKey))
                        {
                            client.Typ = "5";
                        }
                        else if (client.Typ == null)
                        {
                            client.Typ = "4";
                        }
                        // Deviceid is overwritten only for a new-device sync; otherwise the client
                        // keeps its stored value.
                        if (fullSyncParams.SyncArt == FullSyncParams.Syncart.NeuesDevice)
                        {
                            client.Deviceid = fullSyncParams.DeviceKey;
                        }
                        // Jahr and Lastsync are set on the client records themselves, so the
                        // caller's SelectedClients see these changes.
                        client.Jahr = fullSyncParams.Jahr;
                        // The values are written into the SQL text as quoted literals with single
                        // quotes doubled, so a'b becomes 'a''b'. A null value becomes the empty
                        // literal '', and MITARBEITER and INFO are always NULL.
                        var prepareMobilClient = new SqlCommand("EXECUTE PROCEDURE PREPARE_MOBILECLIENT(@CLIENTNAME, @JAHR, @DEVICEKEY, @TYP, @OPTIONS, @MITARBEITER, @INFO)"
                            .Replace("@CLIENTNAME", "'" + client.Name?.Replace("'", "''") + "'")
                            .Replace("@JAHR", fullSyncParams.Jahr.ToString())
                            .Replace("@DEVICEKEY", "'" + fullSyncParams.DeviceKey?.Replace("'", "''") +"'")
                            .Replace("@TYP", "'" + client.Typ?.Replace("'", "''") + "'")
                            .Replace("@OPTIONS", "'" + client.Options?.Replace("'", "''") + "'")
                            .Replace("@MITARBEITER", "NULL")
                            .Replace("@INFO", "NULL"));
                        // ExecuteCommand comes first, so every client's procedure still runs after
                        // an earlier failure, and ok records whether any call failed.
                        ok = trans.ExecuteCommand(prepareMobilClient , false) && ok;
                        client.Lastsync = DateTime.Now;
                    } // foreach
                    // Posts the Anwender list in the same transaction after all procedure calls,
                    // whether or not each call succeeded.
                    DevInfo.DbLoader.Anwender.Post(trans, false);
                }
            }
            // Can be false even though Post above has already run.
            return ok;
        }

        /// <summary>
        /// Removes each named client's files with six extensions from the LOG, TMP and SDF folders,
        /// then lets the communication handler remove unused client files.
        /// </summary>
        private void DeleteOldDbFiles(string[] clientNames)
        {
            foreach (var clientName in clientNames)
            {
                // Empty names are skipped here, so a pattern such as "0__*.sdf" can never match
                // other clients' files; the full array, including empty names, still goes to
                // DeleteNotUsedClientFiles.
                if (string.IsNullOrEmpty(clientName))
                {
                    continue;
                }
                // ii = 0, 1 and 2 select LOG, TMP and SDF in that order.
                for (int ii = 0; ii < 3; ii++)
                {
                    string dirName = "";
                    switch (ii)
                    {
                        case 0:
                            dirName = "LOG";
                            break;
                        case 1:
                            dirName = "TMP";
                            break;
                        default:
                            dirName = "SDF";
                            break;
                    }
                    // GetFiles throws if the folder does not exist, and CreateMobileDbs then
                    // returns false through its catch.
                    DirectoryInfo di = new DirectoryInfo(Path.Combine(DevInfo.Config.DataPath, dirName));
                    // The name is followed by "_", so client "A" does not match the files of
                    // client "AB".
                    var oldFiles = di.GetFiles("0_" + clientName + "_*.sdf");
                    foreach (FileInfo file in oldFiles)
                    {
                        file.Delete();
                    }
                    oldFiles = di.GetFiles("0_" + clientName + "_*.db");
                    foreach (FileInfo file in oldFiles)
                    {
                        file.Delete();
                    }
                    oldFiles = di.GetFiles("0_" + clientName + "_*.inf");
                    foreach (FileInfo file in oldFiles)
                    {
                        file.Delete();
                    }
                    oldFiles = di.GetFiles("0_" + clientName + "_*.inp");
                    foreach (FileInfo file in oldFiles)
                    {
                        file.Delete();
                    }
                    oldFiles = di.GetFiles("0_" + clientName + "_*.xml");
                    foreach (FileInfo file in oldFiles)
                    {
                        file.Delete();
                    }
                    oldFiles = di.GetFiles("0_" + clientName + "_*.zip");
                    foreach (FileInfo file in oldFiles)
                    {
                        file.Delete();
                    }
                }
            }
            Communicationhandler.DeleteNotUsedClientFiles(clientNames);
        }
    }
}
