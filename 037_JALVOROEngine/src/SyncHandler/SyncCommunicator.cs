/*
 * Runs file transfers through the shared communication handler for tasks 16 and 17 and returns
 * false for any other task. Stopping this handler also cancels the communication handler, so a
 * transfer in progress can be interrupted.
 */
using WNClassLibrary;
using WNInterfaces;
using JALVORO.Engine.Helper;
using JALVORO.Engine.SyncWorker;

  
// ReSharper disable once CheckNamespace

namespace JALVORO.Engine.SyncHandler
{
    public class SyncCommunicator : SyncBase
    {
        private CommunicationHandler communicationhandler;
        protected CommunicationHandler Communicationhandler
        {
            get
            {
                return communicationhandler ??= Ctrl.DataProvider.GetDataModul("CommunicationHandler") as CommunicationHandler;
            }
        }

        public SyncCommunicator(ControllerBase cont) : base(cont)
        {
        }

        public override void Stop()
        {
            base.Stop();
            // Resolves the handler if needed, then cancels it. A failed lookup would throw here.
            Communicationhandler.Cancel();
        }

        protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
        {
            switch (syncTask.TaskId)
            {
                case 16:
                    Communicationhandler.TransferServiceFiles();
                    SyncState.WorkDone = true;
                    return true;

                case 17:
                    // Transfer files are zipped before the sync, so the zips are ready when it
                    // starts.
                    ZipHandler.ZipTransferFiles(DevInfo);
                    // WorkDone reflects the sync result: whether the devices' files were received.
                    SyncState.WorkDone = Communicationhandler.SyncTransferFiles(false);
                    return true;

                default:
                    return false;
            }
        }
    }
}
