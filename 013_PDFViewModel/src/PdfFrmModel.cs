/*
 * Backs the PDF and form screen. It lists template, configuration and data files from the
 * configured directories, sends each file by its extension to either the PDF data module or the
 * formular data module, and fills documents through the formular selector's parser. The three data
 * modules are fetched lazily from the data provider and cached, while the selector data module is
 * looked up again on every access. The file lists are filled in the constructor and rebuilt by
 * ReloadLists, which is the only method here that fills PdfDaten. Opening, loading, moving and
 * filling PDFs raise change 10001 on the controller.
 */
using PDF.Engine;
using PDF.Engine.DataModuls;
using PDF.Parser;
using PDF.Parser.Configs;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.Parser.Parser;
using PDF.Records.EntityEnhanced;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WNClassLibrary;
using WNClassLibrary.Controls;
using ValreVio;
using QuaneNo.Records;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.PdfEngine;
namespace PDF.ViewModel
{
    public class PdfFrmModel : ViewModelBase
    {
        private DataModulPdfCreator dataPdf = null;
        private DataModulFormularCreator dataFormular = null;
        private FormularSelector formularSelector = null;


        /// <summary>
        /// XmlConfigs and FormularConfigs both come from the template directory, and
        /// FormularConfigs holds the same .frm files that PdfVorlagen also lists.
        /// </summary>
        public List<FileInfo> XmlConfigs { get; set; }
        /// <summary>
        /// Holds the template directory's .frm files first and then its .pdf files, so it is
        /// grouped by type rather than sorted by name.
        /// </summary>
        public List<FileInfo> PdfVorlagen { get; set; }
        /// <summary>
        /// Holds the .pdf files of the PdfDaten directory and stays empty until ReloadLists runs.
        /// </summary>
        public List<FileInfo> PdfDaten { get; set; }
        public List<FileInfo> FormularConfigs { get; set; }
        protected DataModulPdfCreator DataPdf { get { return dataPdf ?? (dataPdf = Ctrl.DataProvider.GetDataModul("DataModulPdf") as DataModulPdfCreator); } }
        protected DataModulFormularCreator DataFormular { get { return dataFormular ?? (dataFormular = Ctrl.DataProvider.GetDataModul("DataModulFormular") as DataModulFormularCreator); } }
        protected FormularSelector FormularSelector { get { return formularSelector ?? (formularSelector = Ctrl.DataProvider.GetDataModul("FormularSelector") as FormularSelector); } }

        public FileInfo SelectedFile { get; set; }

        public bool FromPdf { get { return DataFormular.FromPdf; } set { DataFormular.FromPdf = value; } }

        /// <summary>
        /// Unlike the three cached modules above, this asks the data provider again on each access.
        /// </summary>
        protected SelectorDataObjekt SelectorData { get { return Ctrl.DataProvider.GetDataModul("SelectorDataObjekt") as SelectorDataObjekt; } }
        /// <summary>
        /// Fills every list except PdfDaten. A missing template path setting leaves the lists
        /// empty.
        /// </summary>
        public PdfFrmModel(ControllerBase controller) : base(controller)
        {
            PdfVorlagen = new List<FileInfo>();
            PdfDaten = new List<FileInfo>();
            XmlConfigs = new List<FileInfo>();
            FormularConfigs = new List<FileInfo>();
            LoadPdfVorlagen();
            LoadXmlConfigs();
            LoadFormularConfigs();
        }

        public void SetFrmView(IFormView ff)
        {
            DataFormular.View = ff;
        }

        /// <summary>
        /// Öffnet ein Pdf-Formular, lädt daraus alle Daten, und erstellt neue Formularfelder
        /// </summary>
        /// <param name="pdfFileInfo"></param>
        public void OpenPdfForFormsCreation(FileInfo pdfFileInfo)
        {
            DataFormular.FromPdf = true;
            // The template goes beside the PDF with the same base name, e.g.
            // "C:\Vorlagen\Test.pdf" gives "C:\Vorlagen\Test.frm".
            var fileName = Path.ChangeExtension(pdfFileInfo.FullName, ".frm");
            // The PDF's form data is copied into the formular module before its FrmDoc is saved
            // and refreshed, and listeners are told only after that.
            DataFormular.CopyFromPdf(DataPdf.GetFrmDataFromPdf(pdfFileInfo));
            DataFormular.FrmDoc.SaveTemplate(fileName);
            DataFormular.FrmDoc.RefreshConfig();
            Ctrl.InvokeNotifyChange(10001, this);
        }

        public void LoadFieldsForConfigCreation(FileInfo fileInfo)
        {
            // The test upper-cases the extension and uses Contains, so ".pdf" and ".PDF" both
            // reach the PDF module. Any other extension opens nothing but still raises change
            // 10001.
            if (fileInfo.Extension.ToUpper().Contains("PDF"))
                DataPdf.OpenConfigFileCreator(fileInfo);
            else if (fileInfo.Extension.ToUpper().Contains("FRM"))
                DataFormular.OpenConfigFileCreator(fileInfo);
            Ctrl.InvokeNotifyChange(10001, this);
        }

        public void SaveAs(FileInfo srcFileInfo, string dstFileName)
        {
            // Opens the source first, then saves whatever FrmDoc the formular module's parser
            // holds. If that parser is not a FormParser or has no FrmDoc, nothing is written.
            LoadFieldsForConfigCreation(srcFileInfo);

            var fp = DataFormular.DocParser as FormParser;
            if (fp == null || fp.FrmDoc == null) return;
            // The last path segment becomes the document name; a path without separators is used
            // whole.
            var names = dstFileName.Split('\\', '/');
            // For example, "C:\Vorlagen/neu.frm" splits on both separators and names the document
            // "neu.frm".
            fp.FrmDoc.Document.Name = names[names.Length-1];
            fp.FrmDoc.SaveTemplate(dstFileName);
        }

        /// <summary>
        /// Speichert die eingelesene Konfiguration in Zielverzeichnis
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="destFileName"></param>
        public void SaveUserConfig(FileInfo fileInfo, string destFileName)
        {
            var pc = Ctrl.PlattformAdapter.Configuration as IPdfConfiguration;
            // Checks PdfDaten although the work does not use it, so nothing is written while that
            // setting is missing; nor without a template.
            if (pc?.PdfDaten == null || fileInfo == null) return;

            new FrmListMaker(Ctrl.DataProvider).WriteUserConfig(fileInfo, destFileName);
        }

        public void CreateNewFile(String file)
        {
            DataFormular.CreateNewFile(file);
        }

        /// <summary>
        /// This and the query methods below forward their arguments unchanged to the selector data
        /// module. If the provider returns no SelectorDataObjekt, they throw
        /// NullReferenceException.
        /// </summary>
        public IRecordList Objekt(string nummer, string name, string strasse)
        {
            return SelectorData.LoadJahresobjekte(nummer, name, strasse);
        }
        public IRecordList TerminerledigtFromAll(string objektId)
        {
            return SelectorData.LoadTerminErledigtFromAll(objektId);
        }
        public IRecordList TerminerledigtFromObjekt(string objektId)
        {
            return SelectorData.LoadTerminErledigtFromObjekt(objektId);
        }
        public IRecordList TerminerledigtFromPartei(string nummer)
        {
            return SelectorData.LoadTerminErledigtFromPartei(nummer);
        }
        public IRecordList Partei(string nummer)
        {
            return SelectorData.LoadParteien(nummer);
        }
        public IRecordList FeuerstaetteFromAll(string objektnummer)
        {
            return SelectorData.LoadFeuerstaettenFromAll(objektnummer);
        }
        public IRecordList FeuerstaetteFromObjekt(string nummer)
        {
            return SelectorData.LoadFeuerstaettenFromObjekt(nummer);
        }
        public IRecordList FeuerstaetteFromPartei(string nummer)
        {
            return SelectorData.LoadFeuerstaettenFromPartei(nummer);
        }
        public IRecordList RauchfangFromAll(string objektnummer)
        {
            return SelectorData.LoadRauchfaengeFromAll(objektnummer);
        }

        public IRecordList LeistungenFromAll(string objektnummer, string file)
        {
            return SelectorData.LoadLeistungenFromAll(objektnummer, file);
        }

        /// <summary>
        /// The filter is a case-sensitive substring match on the file name. A null or empty filter
        /// returns the PdfVorlagen list itself, while any other filter returns a new list.
        /// </summary>
        public IList<FileInfo> GetFilteredVorlagen(string filter)
        {
            if (string.IsNullOrEmpty(filter))
                return PdfVorlagen;
            return PdfVorlagen.Where(p => p.Name.Contains(filter)).ToList();
        }

        public void MoveData(FileInfo pdfFileInfo, Object progresshandler)
        {
            DataPdf.MoveData(pdfFileInfo, progresshandler);
            Ctrl.InvokeNotifyChange(10001, this);
        }

        #region Private Methoden
        /// <summary>
        /// Unlike LoadPdfDaten, this has no Exists check, so a configured path that does not exist
        /// makes GetFiles throw DirectoryNotFoundException up to the constructor's caller.
        /// </summary>
        private void LoadPdfVorlagen()
        {
            var pc = Ctrl.PlattformAdapter.Configuration as IPdfConfiguration;
            if (pc?.PdfVorlagenPath == null) return;
            var di = new DirectoryInfo(pc.PdfVorlagenPath);
            var fis = di.GetFiles("*.frm");
            foreach (var fi in fis)
            {
                PdfVorlagen.Add(fi);
            }
            fis = di.GetFiles("*.pdf");
            foreach (var fi in fis)
            {
                PdfVorlagen.Add(fi);
            }
        }
        private void LoadXmlConfigs()
        {
            var pc = Ctrl.PlattformAdapter.Configuration as IPdfConfiguration;
            if (pc?.PdfVorlagenPath == null) return;
            var di = new DirectoryInfo(pc.PdfVorlagenPath);
            var fis = di.GetFiles("*.xml");
            foreach (var fi in fis)
            {
                XmlConfigs.Add(fi);
            }
        }
        private void LoadFormularConfigs()
        {
            var pc = Ctrl.PlattformAdapter.Configuration as IPdfConfiguration;
            if (pc?.PdfVorlagenPath == null) return;
            var di = new DirectoryInfo(pc.PdfVorlagenPath);
            var fis = di.GetFiles("*.frm");
            foreach (var fi in fis)
            {
                FormularConfigs.Add(fi);
            }
        }
        /// <summary>
        /// Reads the PdfDaten directory, not the template directory. A missing setting or a missing
        /// directory leaves the list empty.
        /// </summary>
        private void LoadPdfDaten()
        {
            var pc = Ctrl.PlattformAdapter.Configuration as IPdfConfiguration;
            if (pc?.PdfDaten == null) return;
            var di = new DirectoryInfo(pc.PdfDaten);
            if (!di.Exists) return;
            var fis = di.GetFiles("*.pdf");
            foreach (var fi in fis)
            {
                PdfDaten.Add(fi);
            }
        }

        #endregion

        /// <summary>
        /// Assigns new list instances instead of clearing the old ones, so a caller still holding
        /// an old reference keeps the old contents.
        /// </summary>
        public void ReloadLists()
        {
            PdfVorlagen = new List<FileInfo>();
            PdfDaten = new List<FileInfo>();
            XmlConfigs = new List<FileInfo>();
            FormularConfigs = new List<FileInfo>();
            LoadPdfVorlagen();
            LoadXmlConfigs();
            LoadPdfDaten();
            LoadFormularConfigs();
        }

        public void OpenFrmForFormsCreation(FileInfo fi)
        {
            DataFormular.LoadFrmFile(fi);
        }

        public ParserFileInfo FillPdf(FileInfo fi, Object destination, IRecObjekt masterRec, Object progresshandler)
        {
            // Without a record the parser answers NoRecord.
            IBefundParams befundParams = masterRec == null ? null : new BefundParams((DbController)Ctrl, masterRec);
            // Non-FRM files get a generated file name under the destination and are stored as a
            // report only when the parser reports buildSuccess; FRM files are filled
            // straight into the destination without saving or notification.
            if (fi.Extension.ToLower()!= ".frm")
            {
                // The selector's new file name becomes a child path of destination. Destination is
                // made into a path with ToString.
                var i = FormularSelector.GetNewFileName();
                var newDest = Path.Combine(destination.ToString(), $"{i}");
                var result = FormularSelector.DataParser.FillDocument(fi, newDest, befundParams,progresshandler);
                if (result != null && result.Success == ParserSucess.buildSuccess)
                {
                    DataPdf.SaveBefund(result, befundParams);
                }
                // This is raised even when the fill fails or returns null.
                Ctrl.InvokeNotifyChange(10001, this);
                return result;
            }
            else
            {
                return FormularSelector.DataParser.FillDocument(fi, destination, befundParams, progresshandler);
            }
        }

        public List<String> GetProperty(FileInfo fi, String type)
        {
            // A null file gives null, not an empty list.
            if (fi == null) return null;
            // This is an exact match on ".frm" after lowercasing, so any other extension, not only
            // .pdf, goes to the PDF module.
            if (!fi.Extension.ToLower().Equals(".frm"))
                return DataPdf.GetProperty(fi,type);
            else
                return DataFormular.GetProperty(fi, type);
        }

        public void SwitchDataModul(FileInfo fi)
        {
            // A null file is ignored. Otherwise the selector chooses its parser module for this
            // file.
            if (fi == null) return;
            FormularSelector.GetParserModul(fi);
        }

        public List<string> GetMasterParams(FileInfo fi)
        {
            return FormularSelector.GetMasterParams(fi);
        }

        public List<IRecBase> FilterTable(List<IRecBase> beforeList, string tablename, RecordBefundVorlage vorlage)
        {
            return SelectorData.FilterTable(beforeList, tablename, vorlage);
        }

        /// <summary>
        /// Builds one log line per file that was transferred or rejected. A file whose transfer
        /// throws gets no line. PdfDaten is empty until ReloadLists has run, and then this returns
        /// "".
        /// </summary>
        public string WriteBlobs(Object progresshandler)
        {
            string logstr = "";
            foreach(var fi in PdfDaten)
            {
                try
                {
                    if (DataPdf.SaveBefundBlob(fi,progresshandler))
                        logstr += "File ("+fi.Name+") wurde erfolgreich übertragen.\n";
                    else
                        logstr += "File (" + fi.Name + ") wurde nicht übertragen und wurde in den Error-Ordner verschoben!\n";
                }catch
                {

                }
            }
            return logstr;
        }

        public void CreateFrmList()
        {
            var pc = Ctrl.PlattformAdapter.Configuration as IPdfConfiguration;
            // Needs the PdfDaten setting to be present, but writes FrmList.xml into
            // PdfVorlagenPath.
            if (pc?.PdfDaten == null) return;

            new FrmListMaker(Ctrl.DataProvider).StoreFrmList(Path.Combine(pc.PdfVorlagenPath, "FrmList.xml"), true);
        }
    }
}
