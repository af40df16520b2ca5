/*
 * Builds the PC-side sync service on SyncServiceBase and gives it a SyncPcTasks instance created
 * from the same DbController. Callers get instances only through the static factory, which runs
 * Initialize after construction.
 */
using MHSingleton;
using WNClassLibrary;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using JALVORO.BaseClasses;
using JALVORO.Engine.Service;


namespace JALVORO.Engine
{
    public class SyncServiceClient : SyncServiceBase, ISyncServicePc
    {
        /// <summary>
        /// The constructor is protected, so the only public way in is NewInstance.
        /// </summary>
        protected SyncServiceClient(DbController ctrl)
                                    : base(ctrl)
        {
            PcTasks = new SyncPcTasks(ctrl);
        }

        public ISyncPcTasks PcTasks { get; private set; }

        public static SyncServiceClient NewInstance(DbController ctrl)
        {
            SyncServiceClient service = new SyncServiceClient(ctrl);

            service.Initialize();

            return service;
        }

        private void Initialize()
        {
        }
    }
}
