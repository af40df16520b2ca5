/*
 * Internal provider used by the PC controllers that swaps in PC-specific modules. Log exchange and
 * the PDF and form modules get their Pc or Creator variants, and sync database files, PDF
 * transfer, object parsing and cleanup are added. Names not handled here, including DB_SCHEMA,
 * fall back to the base, so the shared schema instance still applies.
 */
using PDF.Engine;
using PDF.Engine.DataModuls;
using WNClassLibrary;
using MeldaVex.API; 
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.DBModells;
using JALVORO.BaseClasses;
using JALVORO.Controller;
using JALVORO.Engine;
using JALVORO.Engine.SyncHandler;
using JALVORO.ModellShare;

namespace JALVORO.Controller
{
    class JalvoroDataProviderPc : JalvoroDataProviderBase
    {
        public JalvoroDataProviderPc(DbController controller) : base(controller)
        {
        }

        public override IDataModul CreateDataModul(string moduleName)
        {
            switch (moduleName)
            {
                case DataModuleNames.SYNC_DBFILE_HANDLER:
                    return new SyncDbCreator(Controller);

                case DataModuleNames.TRANSFER_PDF:
                    return new DataModulTransferPdf(Controller);

                case DataModuleNames.PARSER_DATAOBJEKT:
                    return new ParserDataObjekt(Controller);

                case DataModuleNames.SYNC_CLEANUP:
                    return new SyncCleanup(Controller);

                case DataModuleNames.SYNC_PDFHANLDER:
                    return new SyncPdfHandler(Controller);

                case DataModuleNames.SYNC_LOGEXCHANGE:
                    // Replaces the base's SyncLogExchange with its PC variant.
                    return new SyncLogExchangePc(Controller);

                case "DataModulPdf":
                    return new DataModulPdfCreator(Controller);

                case "DataModulFormular":
                    return new DataModulFormularCreator(Controller);

                case DataModuleNames.FRM_VERSION_HANDLER:
                    return new FrmVersionHandler(Controller);
            }

            // Names that neither provider knows still end in null from the base.
            return base.CreateDataModul(moduleName);
        }

    }
}
