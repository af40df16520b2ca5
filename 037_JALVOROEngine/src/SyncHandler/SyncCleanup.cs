/*
 * On the server, task 6 finds users who have a positive Idrange, are not suspended and have not
 * synced for more than 21 days. For each one it changes type 4 to 6 or 5 to 7, and it writes a
 * SetSuspended command file for that user. It then deletes the transferred files of those clients
 * through the communication handler and saves the user table with Post. It sets WorkDone only when
 * at least one user was selected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WNClassLibrary;
using WNInterfaces;
using MeldaVex.DBLoader;
using JALVORO.Engine.SyncWorker;

  
// ReSharper disable once CheckNamespace

namespace JALVORO.Engine.SyncHandler
{
    public class SyncCleanup : SyncBase
    {
        private CommunicationHandler communicationhandler;

        // ReSharper disable once InconsistentNaming
        private readonly int KO_DAYS_FOR_DELETE_NOT_USED_FILES = 21;

        protected CommunicationHandler Communicationhandler
        {
            get
            {
                return communicationhandler ??= Ctrl.DataProvider.GetDataModul("CommunicationHandler") as CommunicationHandler;
            }
        }

        public SyncCleanup(ControllerBase cont) : base(cont)
        {
        }

        protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
        {
            // Any other task, or task 6 on a client, returns false so the executer treats it as
            // not handled.
            if (syncTask.TaskId != 6 || !DevInfo.IsServer)
                return false;
            // The check compares Lastsync plus 21 days against midnight today. A sync 21 days ago
            // at 08:00 gives today 08:00, which is not earlier, so that user is not selected. A
            // sync 22 days ago is selected.
            var anwenderCleanedUp = DevInfo.DbLoader.Anwender.Where(p => p.Idrange.GetValueOrDefault() > 0 && !p.IsSuspended && p.Lastsync != null && p.Lastsync.Value.AddDays(KO_DAYS_FOR_DELETE_NOT_USED_FILES) < DateTime.Today).ToList();
            if (anwenderCleanedUp.Any())
            {
                foreach (var anwender in anwenderCleanedUp)
                {
                    // Types other than 4 and 5 are left as they are, but those users still get the
                    // command file and their files deleted.
                    if (anwender.Typ == "4")
                        anwender.Typ = "6";
                    else if (anwender.Typ == "5")
                        anwender.Typ = "7";

                    MhFunctions.SaveToFile($"SetSuspended:{DateTime.Today}", Path.Combine(Path.Combine(DevInfo.Config.DataPath, "LOG"), "0_" + anwender.Name + "_SetSuspended.acc"), null);

                }
                // bisher übertragene Daten löschen
                Sh.SendProgressMsg(this, new StatusChangedEventArgs() { MessId = 1105, Message = "Daten für nicht verwendete Geräte löschen" });
                var clientNames = anwenderCleanedUp.Select(p => p.Name).ToArray();
                Communicationhandler.DeleteNotUsedClientFiles(clientNames);
                // The type changes are held in memory until this Post.
                DevInfo.DbLoader.Anwender.Post();
                SyncState.WorkDone = true;
                return true;
            }
            // Having nothing to clean up still counts as handled, with WorkDone left false.
            return true;
        }
    }
}
