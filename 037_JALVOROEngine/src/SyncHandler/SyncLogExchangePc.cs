/*
 * PC-side handling of a received database backup file. The login is flagged as having a database
 * in preparation, and the backup is restored through FbGbakHandler. When the restore finishes, the
 * callback queues task 17 on the stored executer, triggers the login workflow and reports that the
 * new client database was taken over.
 */
using System.IO;
using WNClassLibrary;
using WNInterfaces;
using MeldaVex.DBLoader;
using JALVORO.Engine.SyncWorker;

// ReSharper disable once CheckNamespace

namespace JALVORO.Engine.SyncHandler
{
    public class SyncLogExchangePc : SyncLogExchange
    {
        /// <summary>
        /// Remembered here because the restore callback takes no executer argument.
        /// </summary>
        private SyncTaskExecuter taskExec;

        public SyncLogExchangePc(DbController cont) : base(cont)
        {
        }

        protected override void ReadFbkFile(FileInfo fileInfo, SyncTaskExecuter taskExecuter)
        {
            // Both flags are set before the restore starts, so login code can see that the
            // database is being replaced.
            Controller.DevInfo.DbLoader.DieserAnwender.Login.DatabaseInPreparation = true;
            Controller.DevInfo.DbLoader.DieserAnwender.Login.CheckDbFile = true;

            taskExec = taskExecuter;
            Sh.InvokeStatusChanged(this, new StatusChangedEventArgs(3001, "Neue Datenbank wurde empfangen"));
            var gbak = new FbGbakHandler(DevInfo.Config.DbParams, Sh, DevInfo.Config.DataPath, DoOnGbakFinished);
            gbak.Restore(fileInfo);
        }

        private void DoOnGbakFinished(int mode)
        {
            // Task 17 makes SyncCommunicator zip and sync the transfer files again after the
            // restore. Without an executer no task is queued.
            taskExec?.AddSyncTask(new SyncTask(17));

            Ctrl.HandleAction(WNWorkFlowClass.ControlActions.Login, WNWorkFlowClass.Workflows.Globals_Main);
            Sh.SendApplicationInfoMsg(this, new StatusChangedEventArgs()
            {
                MessId = 2004,
                Message = @"Neue Client-Datenbank wurde übernommen",
                WorkFlowKey = "21"
            });
        }
    }
}
