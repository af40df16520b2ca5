/*
 * Handles device setup on a server. Task 60 checks the licensed device count, creates a Windows or
 * Android device, prepares it on the FTP side and queues follow-up tasks, and task 63 builds the
 * client databases. The licence limit is read once in the constructor and kept in
 * maxAllowedClients. The executer from the last call is kept in taskExec, so the database
 * builder's completion callback can queue task 17 afterwards. Any other task, or a call on a
 * non-server device, returns false.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using MHSingleton;
using JALVORO.Engine.Helper;
using JALVORO.Engine.SyncWorker;
using WNClassLibrary;
using static WNClassLibrary.UnitTypeDefs;
using WNInterfaces;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.FtpService;

namespace JALVORO.Engine.SyncHandler
{
    public class SyncDbCreator : SyncBase
    {
        int maxAllowedClients;
        SyncTaskExecuter taskExec;

        protected JALVORO.Engine.SyncWorker.CommunicationHandler Communicationhandler
        {
            // Looked up once and cached; if the lookup yields no CommunicationHandler, the field
            // stays null and the lookup repeats on the next access.
            get { return communicationhandler ?? (communicationhandler = Ctrl.DataProvider.GetDataModul("CommunicationHandler") as CommunicationHandler); }
        }
        private CommunicationHandler communicationhandler;
        
        public SyncDbCreator(ControllerBase cont)
            : base(cont)
        {
            CheckBeldadexLic();
        }

        protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
        {
            // Device erstellen  
            if (!DevInfo.IsServer)
                return false;

            // Kept so that DoOnNotifyGbakFinished, which the database builder calls later, can
            // queue task 17 on the same executer.
            taskExec = taskExecuter;
            if (syncTask.TaskId == 60)
            {
                SyncState.WorkDone = DeviceAnlegen(taskExecuter, syncTask.TaskParams as FullSyncParams);
                return true;
            }
            if (syncTask.TaskId == 63)
            {
                MakeClientDb(syncTask.TaskParams as FullSyncParams);
                return true;
            }
            return false;
        }
        private void CheckBeldadexLic()
        {
            try
            {
                // The demo flag comes first: the licence value is parsed as an int, and a missing or
                // non-numeric value throws and leaves the limit at 0.
                Ctrl.IsInDemo = !((IBeldadexConfiguration)DevInfo.Config).IsLicenced("MobileSync", true,1);
                var anzahl = ((IBeldadexConfiguration)DevInfo.Config).GetLicence("MobileVellefen");
                maxAllowedClients = int.Parse(anzahl);
            }
            catch (Exception)
            {
                maxAllowedClients = 0;
            }
        }

        private bool DeviceAnlegen(SyncTaskExecuter taskExecuter, FullSyncParams fullSyncParams)
        {
            // Counts users with an Idrange above 0 and leaves out the one named by the first
            // selected client, so recreating an existing device is not counted against itself.
            int cntDevices = DevInfo.DbLoader.Anwender.Count(p => p.Idrange > 0 && !p.Name.Equals(fullSyncParams.SelectedClients[0].Name));
            // With a limit of 3 and 4 other devices, January and December only warn and go on,
            // while other months stop with an error. With no other devices the check never blocks,
            // even at a limit of 0.
            if (cntDevices > 0
            && cntDevices > maxAllowedClients)
            {
                if (DateTime.Today.Month == 1 || DateTime.Today.Month == 12)
                {
                    fullSyncParams.Message = "WARNUNG: Die freigeschaltete Anzahl von Geräten (" + maxAllowedClients + ") wäre bereits erreicht!\n" +
                     "Sie können die Geräte jetzt anlegen, \nzukünfig ist allerdings eine neue mobile Lizenz erforderlich.\n" +
                     "Alternativ können sie in Beldadex unter Stammdaten/Allgemeine Daten/Anwender nicht benötigte Geräte deaktivieren.";
                    fullSyncParams.MessageTyp = MessageTyp.Warning; // Achtung-Meldung
                }
                else
                {
                    fullSyncParams.Message = "Die freigeschaltete Anzahl von Geräten (" + maxAllowedClients + ") ist bereits erreicht!\n" +
                     "Für eine weiteres Gerät brauchen Sie eine weitere Lizenz!\n" +
                     "Alternativ können sie in Beldadex unter Stammdaten/Allgemeine Daten/Anwender nicht benötigte Geräte deaktivieren.";
                    fullSyncParams.MessageTyp = MessageTyp.Error;// Fehler-Meldung
                    return false;
                }
            }

            // A successful Windows device clears DeviceKey, so the DeviceConfig lines below are
            // skipped; the Android result is not checked.
            if (fullSyncParams.DeviceKey == "WINDOWS" || fullSyncParams.DeviceKey == "WINRECH")
            {
                // Windows-Device 
                if (WorkerCreateWinDevice.CreateWinDevice(Ctrl, fullSyncParams))
                    fullSyncParams.DeviceKey = null; // WinClient- oder Beldadex-Datenbank erzeugen
                else
                    return false;
            }
            else
            {
                // Android-Device 
                WorkerCreateWinDevice.CreateAndroidDevice(Ctrl, fullSyncParams);
            }

            // Device im FTP-Server anlegen
            var ret = Communicationhandler.ReadyForNewDevice(fullSyncParams.DeviceKey);
            // Trim drops the leading line break when there was no earlier message, and the
            // trailing one when ret is empty.
            fullSyncParams.Message = (fullSyncParams.Message + "\n" + ret).Trim();

            // An empty reply means the FTP side is ready; any text counts as refusal and sets Ok
            // to false.
            if (string.IsNullOrEmpty(ret))
            {
                FtpParams catParams = new FtpParams(Path.Combine(DevInfo.Config.IniPath, "ftp.xml"));
                string winSyncPath = Communicationhandler.PrepareNewDevice(catParams);
                if (!string.IsNullOrEmpty(fullSyncParams.DeviceKey))
                {
                    // The same line, including the FTP user name and password, is saved to two
                    // info files under LOG: one named 3_ plus the key, and one named 0_ plus the
                    // key and client name.
                    string zeile = "DeviceConfig:" + fullSyncParams.DeviceKey + ";" + fullSyncParams.SelectedClients[0].Name + ";" +
                        catParams.Username + ";" + catParams.Password + ";" + catParams.FtpServer + ";" +
                        winSyncPath + ";" + fullSyncParams.Jahr;
                    // Datensätze im ServerLog anlegen
                    MhFunctions.SaveToFile(zeile, Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), "3_" + fullSyncParams.DeviceKey + ".inf"), null);
                    MhFunctions.SaveToFile(zeile, Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), "0_" + fullSyncParams.DeviceKey + "_" + fullSyncParams.SelectedClients[0].Name + ".inf"), null);
                }

                // Zeitstempel eintragen 
                taskExecuter.Execute(new SyncTask(61, fullSyncParams.SelectedClients));
                taskExecuter.AddSyncTask(new SyncTask(16));
                taskExecuter.AddSyncTask(new SyncTask(63, fullSyncParams));
                return true;
            }

            fullSyncParams.Ok = false;
            return false;
        }
        private void MakeClientDb(FullSyncParams fullSyncParams)
        {
            WorkerDbCreator wkDbCreator = new WorkerDbCreator(Controller, DoOnNotifyGbakFinished);
            wkDbCreator.CreateMobileDbs(fullSyncParams);
        }

        /// <summary>
        /// Called by WorkerDbCreator when it reports completion; without a stored executer only the
        /// controller action runs.
        /// </summary>
        private void DoOnNotifyGbakFinished(int backupMode)
        {
            if (taskExec!= null)
                taskExec.AddSyncTask(new SyncTask(17));

            Ctrl.HandleAction(312, 314);
        }

    }
}
