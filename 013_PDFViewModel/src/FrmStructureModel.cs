/*
 * Gives the form structure editor access to the formular data module, which is fetched once from
 * the data provider, cached, and used by every member here. LoadFieldsForConfigCreation opens a
 * file into that module and raises change 10001. SaveFormConfig then writes the module's FrmDoc as
 * a template into the template directory, named after the loaded configuration.
 */
using PDF.Engine;
using PDF.Engine.DataModuls;
using PDF.Parser;
using PDF.Parser.Configs;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using System.IO;
using WNClassLibrary;
using QuaneNo.Records;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.PdfEngine;

namespace PDF.ViewModel
{
    public class FrmStructureModel : PdfStructureModel
    {
        private FormularSelector formularSelector = null;
        private DataModulFormularCreator dataFormular = null;
        protected FormularSelector FormularSelector { get { return formularSelector ?? (formularSelector = Ctrl.DataProvider.GetDataModul("FormularSelector") as FormularSelector); } }
        /// <summary>
        /// This hides the inherited DataFormular. Members of this class use the data-provider
        /// module, while the inherited PdfStructureModel members still resolve theirs through
        /// Ctrl.GetViewModel(10032).
        /// </summary>
        protected DataModulFormularCreator DataFormular { get { return dataFormular ?? (dataFormular = Ctrl.DataProvider.GetDataModul("DataModulFormular") as DataModulFormularCreator); } }

        public void SetFrmView(IFormView ff)
        {
            DataFormular.View = ff;
        }

        public bool FromPdf { get { return DataFormular.FromPdf; } set { DataFormular.FromPdf = value; } }

        public FrmDoc EditableFrmDoc { get { return DataFormular.FrmDoc; } }
        public FormConfig Formconfig { get { return EditableFrmDoc.Document; } }

        public FrmStructureModel(ControllerBase controller) : base(controller)
        {
        }

        public void LoadFieldsForConfigCreation(FileInfo fileInfo)
        {
            DataFormular.OpenConfigFileCreator(fileInfo);
            Ctrl.InvokeNotifyChange(10001, this);
        }

        public void SaveFormConfig()
        {
            // The file name is Formconfig.Name, which is the Name of the loaded FrmDoc's Document.
            DataFormular.FrmDoc.SaveTemplate(Path.Combine(GetVorlagenDir(), Formconfig.Name));
        }

        public bool MandatoryOk()
        {
           return DataFormular.CheckMandatoryFrmFields();
        }

        public void ShowPreview(FileInfo vorlage, object formular)
        {
           DataFormular.OpenPreview(vorlage, formular);
        }
    }
}
