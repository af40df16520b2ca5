/*
 * Base for sync task handlers: a task executer calls Execute with a numbered task, and each
 * subclass's InternalExecute either handles that task id or returns false. Execute clears the
 * stopped flag, resets the shared SyncState unless this handler is itself the executer, records
 * the task id, and turns any exception into a logged failure. Stop only raises the flag that
 * subclasses read through Stopped.
 */
using System;
using MHSingleton;
using WNClassLibrary;
using WNInterfaces;
using MeldaVex.DBLoader;

    
// ReSharper disable once CheckNamespace

namespace JALVORO.Engine.SyncHandler
{
    public abstract class SyncBase : CtrlBaseModul
    {
        /// <summary>
        /// Result flags for the latest task; subclasses set WorkDone and the executer can read them
        /// afterwards.
        /// </summary>
        public SyncState SyncState { get; } = new SyncState();

        private StatusEventHandler sh;
        protected SyncBase(ControllerBase cont) : base(cont)
        {
        }

        private bool stopped;
        protected bool Stopped => stopped;

        protected DbController Controller => Ctrl as DbController;
        protected IDevInfo DevInfo => Controller?.DevInfo;
        protected StatusEventHandler Sh
        {
            get
            {
                // A null lookup result is not cached, so the next access tries the lookup again.
                return sh ??= Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler;
            }
        }

        public bool Execute(SyncTaskExecuter taskExecuter, SyncTask syncTask)
        {
            stopped = false;
            try
            {
                // When this handler is itself the executer, the flags from earlier work are kept.
                if (!ReferenceEquals(this, taskExecuter))
                {
                    SyncState.WorkDone = false;
                    SyncState.Error = false;
                    SyncState.RedoSync = false;
                    SyncState.ResetLastSync = false;
                }

                SyncState.TaskId = syncTask.TaskId;
                return InternalExecute(taskExecuter, syncTask);
            }
            catch (Exception e)
            {
                // Any exception from a subclass ends here, so the caller sees false instead of an
                // exception.
                SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Failed);
                return false;
            }

        }

        protected abstract bool InternalExecute(SyncTaskExecuter taskExecuter, SyncTask syncTask);
        public virtual void Stop()
        {
            stopped = true;
        }
    }
}
