/*
 * Maps data module names to module instances for a controller; the PC provider extends this map
 * and falls back to it. Each call builds a new module bound to the controller. The exception is
 * DB_SCHEMA, which returns the single DbSchema created in the constructor, so every caller shares
 * it. An unknown name gives null, so callers must check the result.
 */
using PDF.Engine;
using WNClassLibrary;
using MeldaVex.API;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.DBModells;
using JALVORO.Controller;
using JALVORO.Engine;
using JALVORO.Engine.SyncHandler;
using JALVORO.Engine.SyncWorker;
using JALVORO.ModellShare;
using JALVORO.Properties;

namespace JALVORO.Controller
{
    public class JalvoroDataProviderBase : DataModulProviderBase
    {
        private readonly DbSchema dataSchema;

        public JalvoroDataProviderBase ( DbController controller ) : base(controller)
        {
            // Created once here, so DB_SCHEMA hands out this same instance on every call.
            this.dataSchema = new DbSchema(controller);
        } 

        public override IDataModul CreateDataModul(string moduleName)
        {
            switch (moduleName)
            {
                case DataModuleNames.COMMUNICATION_HANDLER:
                    return new CommunicationHandler(Controller);

                case DataModuleNames.DB_SCHEMA:
                    return this.dataSchema;

                case DataModuleNames.STATUSEVENT_HANDLER:
                    return new StatusEventHandler(Controller);

                case DataModuleNames.STATUSENTRY_LOGGER:
                    return new ModulStatusLog(Controller);

                case DataModuleNames.FRM_VERSION_HANDLER:
                    return new FrmVersionHandler(Controller);

                case DataModuleNames.SYNC_UPDATER:
                    return new SyncUpdater(Controller);

                case DataModuleNames.SYNC_BROADCASTER:
                    return new SyncBroadcaster( Controller);

                case DataModuleNames.SYNC_DBPREPARE:
                    return new SyncDbPrepare(Controller);

                case DataModuleNames.SYNC_LOGEXCHANGE:
                    return new SyncLogExchange(Controller);

                case DataModuleNames.SYNC_WRITELOGFILES:
                    return new SyncWriteLogFiles(Controller);

                case DataModuleNames.SYNC_APPLYCHANGES:
                    return new SyncApplyChanges(Controller);

                case DataModuleNames.SYNC_COMMUNICATOR:
                    return new SyncCommunicator(Controller);

                case DataModuleNames.SYNC_PDFHANLDER:
                    return new SyncPdfHandler(Controller);

                // These three modules are keyed by literal strings rather than DataModuleNames
                // constants. A derived provider must match the exact text, as
                // JalvoroDataProviderPc does for DataModulPdf and DataModulFormular.
                case "FormularSelector":
                    return new FormularSelector(Controller);

                case "DataModulPdf":
                    return new DataModulPdf(Controller);

                case "DataModulFormular":
                    return new DataModulFormular(Controller);
            }

            // Also reached when moduleName is null, since no case matches a null string.
            return null;
        }
    }
}
