/*
 * Base of the sync services that holds the controller and forwards status changes into a log. At
 * construction it looks up the StatusEventHandler data module and routes its StatusChanged events
 * into the StatusEntryLogger module. Both modules are fetched by name and cached on first use.
 */
using WNClassLibrary;
using MeldaVex.DBLoader;

namespace JALVORO.Engine
{
    public class SyncServiceBase
    {
        #region Membervariablen

        private ModulStatusLog logging;
        private StatusEventHandler sh;

        #endregion

        #region Constructor

        protected SyncServiceBase(DbController ctrl)
        {
            Ctrl = ctrl;
            // If the module is missing here, no subscription is made. The Sh getter may find it
            // later but does not subscribe it then.
            sh = Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler;
            if (sh != null)
                sh.StatusChanged += new StatusChangedEventHandler(Sh_StatusChanged);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Retries the lookup on each access until the module is found, then keeps the cached
        /// reference.
        /// </summary>
        protected StatusEventHandler Sh { get { return sh ?? (sh = Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler); } }

        protected DbController Ctrl { get; }

        public ModulStatusLog Logging { get { return logging ?? (logging = Ctrl.DataProvider.GetDataModul("StatusEntryLogger") as ModulStatusLog); } }

        public IDevInfo DeviceInfo { get { return Ctrl.DevInfo; } }
        #endregion

        #region Eventhandler

        private void Sh_StatusChanged(object sender, StatusChangedEventArgs e)
        {
            // Each status change is written to the StatusEntryLogger module, which is looked up on
            // first use.
            Logging.AddLogMessage(e);
        }
        #endregion

        #region Methoden

        public void BroadcastErrorMessage(string messageTxt)
        {
            // Sends the text with status code 30. If no status handler module exists, nothing
            // happens.
            Sh?.SendErrorMsg(this, new StatusChangedEventArgs(30, messageTxt));
        }
        #endregion
    }
}
