/*
 * Handles only sync task 11, passing it to DoDbRetry and reporting it as handled, and returns
 * false for every other task id. The changes-table description is built in the constructor, using
 * the PC flag from the device configuration.
 */
using WNClassLibrary;
using WNInterfaces;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace JALVORO.Engine.SyncHandler
{
    public class SyncDbRetry : SyncBase
    {
        private readonly TablesChanges tableChanges;

        #region Properties
        protected IDbConnectionModul DbConn { get { return Controller?.DbConnection; } }
        #endregion

        public SyncDbRetry(ControllerBase cont)
            : base(cont)
        {
            tableChanges = new TablesChanges(DevInfo.Config.IsPc);
        }

        protected override bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
        {
            if (syncTask.TaskId == 11)
            {
                DoDbRetry();
                return true;
            }

            return false;
        }
        
        private void DoDbRetry()
        {
        }
    }
}
