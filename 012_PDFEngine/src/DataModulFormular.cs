/*
 * Form-document data module: it supplies a FormParser to the shared DataModulParser machinery and
 * runs the parser's data transfer, reporting success to the controller. It also checks mandatory
 * fields through the attached view and hands entered form data to a preserver module.
 */
using System.IO;
using System.Collections.Generic;
using PDF.Parser.Configs;
using PDF.Engine;

using MeldaVex.DBLoader;
using PDF.Parser;
using P=PDF.Parser.Parser;
using PDF.Parser.Interfaces;


namespace PDF.Engine
{
    public class DataModulFormular : DataModulParser
    {
        public DataModulFormular(DbController ctrl) : base(ctrl) { }

        public FrmDoc FrmDoc => (FrmDoc)Parser.Doc;

        public bool FromPdf = false;

        /// <summary>
        /// Passes the globally collected records to refresh into the parser. The dock and Befunde
        /// tree are refreshed only on buildSuccess, but DoAfterMove receives the result in every
        /// case.
        /// </summary>
        public override ParserFileInfo MoveData(object progresshandler)
        {
            var globale = MHSingleton.SingletonProvider<MeldaVex.DBConnection.GlobalContentHolder>.Instance;

            var erg = Parser.MoveData(progresshandler as IProgressHandler, globale.RecordsToRefresh);

            if (erg.Success == ParserSucess.buildSuccess)
            {
                Controller.HandleAction(ACTION_DOCKREFRESH, $"Formular erstellt: {erg.FormularName}");
                Controller.HandleAction(ACTION_REFRESH_TREE_BEFUNDE, null);
            }

            DoAfterMove?.Invoke(DoAfterMoveParam, erg);
            return erg;
        }

        /// <summary>
        /// With VerhaltenPflichtfelder at 0 the check is off and true is returned. If the
        /// configuration cannot be read as IPdfConfiguration, the catch falls through to the view's
        /// RequiresValue.
        /// </summary>
        public bool CheckMandatoryFrmFields()
        {
            var ret = true;
            try
            {
                if (((MeldaVex.PdfEngine.IPdfConfiguration)DevInfo.Config).VerhaltenPflichtfelder == 0)
                {
                    return ret;
                }
            }
            catch { }
            ret &= !View.RequiresValue;
            return ret;
        }

        public override List<string> GetRequiredFileNames(FileInfo fileInfo)
        {
            return base.GetRequiredFileNames(fileInfo);
        }

        /// <summary>
        /// Does nothing when no FormDataPreserver module is registered; otherwise passes the
        /// parser's preserved master record and the tabs of the open form.
        /// </summary>
        public void PreserveData()
        {
            (Ctrl.DataProvider.GetDataModul("FormDataPreserver") as P.FormDataPreserver)?.PreserveData(Parser.GetPreservedmasterRec(), FrmDoc?.DocView?.Tabs);
        }

        protected override IParser CreateParser()
        {
            return new P.FormParser(Controller.DataProvider, VorlagenDir);
        }
    }
}
