/*
 * Maps data-module names to new module instances bound to the controller given at construction. An
 * unknown name returns null.
 */
using MeldaVex.DBLoader;
using PDF.Engine;
using PDF.Engine.DataModuls;
using WNClassLibrary;

namespace PDF.Controller
{
    public class PdfDataProvider : DataModulProviderBase
    {
        public PdfDataProvider(DbController controller) : base(controller)
        {
        }

        /// <summary>
        /// Each call creates a new instance. "DataModulSelector" and "DataModulPdf" both produce a
        /// DataModulPdfCreator. FormDataPreserver is the only module built without the controller.
        /// "PipeHandler" starts listening on the pipe named FillPDF as soon as it is constructed.
        /// </summary>
        public override IDataModul CreateDataModul(string moduleName)
        {
            switch (moduleName)
            {
                case "Optionen":
                    return new DataModulOptionen(Controller);
                case "FormularSelector":
                    return new FormularSelector(Controller);
                case "DataModulSelector":
                    return new DataModulPdfCreator(Controller);
                case "SelectorDataObjekt":
                    return new SelectorDataObjekt(Controller);
                case "ParserDataObjekt":
                    return new ParserDataObjekt(Controller);
                case "DataModulMessungen":
                    return new DataModulMessungen(Controller);
                case "PipeHandler":
                    return new PipeHandler(Controller, "FillPDF");
                case "FormDataPreserver":
                    return new PDF.Parser.Parser.FormDataPreserver();
                case "DataModulPdf":
                    return new DataModulPdfCreator(Controller);
                case "DataModulFormular":
                    return new DataModulFormularCreator(Controller);
            }
            return null;
        }
    }
}
