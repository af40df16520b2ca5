/*
 * Exposes the parser module picked for the current Doctype to the view, so the view can read and
 * change the template configuration, fields, pages and properties of the loaded document. Each
 * call goes through DataEngine, which asks the FormularSelector for the module again every time,
 * so a change to Doctype takes effect on the next call. Most members are one-line pass-throughs to
 * that module or to its DocParser.Doc. Config reloads and relayed controller notifications both
 * raise change id 10001 with this model as the source.
 */
using PDF.Engine;
using PDF.Parser.Configs;
using PDF.Parser.Interfaces;
using PDF.Parser.Parser;
using System.Collections.Generic;
using System.IO;
using WNClassLibrary;
using static WNClassLibrary.UnitTypeDefs;

namespace PDF.ViewModel
{
    /// <summary>
    /// View model for the structure view; it keeps no document state of its own beyond the selector
    /// and the Doctype.
    /// </summary>
    public class PdfStructureModel : ViewModelBase
    {
        private readonly FormularSelector formularSelector;
        /// <summary>
        /// Public field chosen by the caller; every DataEngine access uses its current value to
        /// pick the parser module.
        /// </summary>
        public Doctype Doctype;

        /// <summary>
        /// Resolved again on each access instead of cached; the as cast gives null when the
        /// selected module is not an IParserModulCreator.
        /// </summary>
        protected IParserModulCreator DataEngine
        {
            get { return formularSelector.GetParserModul(Doctype) as IParserModulCreator; }
        }

        public IParser Parser
        {
            get { return DataEngine.DocParser; }
        }

        public PdfStructureModel(ControllerBase controller) : base(controller)
        {
            // The selector is looked up by name from the controller's data provider once, at
            // construction.
            formularSelector = Ctrl.DataProvider.GetDataModul("FormularSelector") as FormularSelector;
            // Subscribed for the model's lifetime so that change id 10005 can be relayed, as
            // handled in controller_OnNotifyChange.
            controller.OnNotifyChange += controller_OnNotifyChange;
        }

        public string GetVorlagenDir()
        {
            return DataEngine.VorlagenDir;
        }

        public IParserConfig GetConfig(int nr)
        {
            return DataEngine.GetConfig(nr);
        }

        public PropertyList GetProperties()
        {
            return DataEngine.GetProperties();
        }

        /// <summary>
        /// Reopens the config creator from the given file, then tells listeners with change id
        /// 10001 so views reload from the new configs.
        /// </summary>
        public void ReopenConfigs(FileInfo fi)
        {
            DataEngine.OpenConfigFileCreator(fi);
            Ctrl.InvokeNotifyChange(10001, this);
        }

        public string GetExtraConfigName()
        {
            return DataEngine.ExtraConfigFileName;
        }

        public void RefreshConfig()
        {
            DataEngine.DocParser.Doc.RefreshConfig();
        }

        public void PresetTypes()
        {
            DataEngine.DocParser.Doc.PresetTypes();
        }

        public void SaveConfig()
        {
            DataEngine.DocParser.Doc.SaveConfig();
        }

        public void ChangeDocumentFieldName(string oldname, string newname)
        {
            // Both names go unchanged to the document's ChangeOrDeleteTemplateField.
            DataEngine.DocParser.Doc.ChangeOrDeleteTemplateField(oldname, newname);
        }

        /// <summary>
        /// Appends the table to the config at configindex on the parser; the index is passed
        /// through unchecked.
        /// </summary>
        public void AddTable(ParserTable pt, int configindex)
        {
            DataEngine.DocParser.GetConfig(configindex).ParserTables.Add(pt);
        }

        private void controller_OnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
        {
            // Only change id 10005 is relayed, and it is raised again as 10001 with this model as
            // sender; other ids are ignored.
            if (e.ChangeId == 10005)
            {
                Ctrl.InvokeNotifyChange(10001, this);
            }
        }

        public ViewInfos GetViewInfos(string fieldname, string file)
        {
            // View infos exist only for a PdfDoc; any other document type gives null.
            if (DataEngine.DocParser.Doc is PdfDoc pdfDoc)
            {
                return pdfDoc.GetViewInfos(fieldname);
            }

            return null;
        }

        public List<string> GetImageControlNames(string file)
        {
            // Only the PDF creator module knows image control names; other modules give null.
            if (DataEngine is DataModulPdfCreator pdfCreator)
            {
                return pdfCreator.GetImageControlNames(file);
            }

            return null;
        }

        public List<string> GetConfigNames()
        {
            // Config names come from the module's generic property lookup with the key
            // "/CONFIGFILES" and no file.
            return DataEngine.GetProperty((FileInfo)null, "/CONFIGFILES");
        }

        public List<IParserPage> GetPages()
        {
            return DataEngine.GetPages();
        }

        /// <summary>
        /// confignumber defaults to 0, the first config.
        /// </summary>
        public TemplateField GetTemplateField(string name, int confignumber = 0)
        {
            return DataEngine.DocParser.Doc.GetTemplateField(name, confignumber);
        }

        public void ChangeDocProperty(string name, string text)
        {
            DataEngine.DocParser.Doc.ChangeProperty(name, text);
            // The property change is written to the template straight away by SaveTemplate(null).
            DataEngine.DocParser.Doc.SaveTemplate(null);
        }

        /// <summary>
        /// Liefert die Choices eines Form-Feldes
        /// </summary>
        /// <param name="name">Der Name des Feldes (kein Vollqualifizierter, sondern der in PDF gespeicherte!)</param>
        public PropertyList GetPdfFieldChoices(string name)
        {
            // Returns null when the current module is not the PDF creator.
            PDF.Engine.DataModulPdfCreator pdfCreator = DataEngine as PDF.Engine.DataModulPdfCreator;
            if(pdfCreator != null)
            {
                return pdfCreator.GetPdfFieldProperties(name);
            }
            return null;
        }

        public string GetDocumentPath()
        {
            // The ?. yields null when no document is loaded.
            return DataEngine.DocParser.Doc?.TemplateFilename;
        }

        /// <summary>
        /// Liefert alle verwendenden Felder eines Feldes XMLFIELD.FIELDNAME.
        /// </summary>
        public List<string> GetsUsedBy(string xml, string fieldname)
        {
            return ConfigCreatorHelper.GetUsedBy(DataEngine.VorlagenDir, xml, fieldname);
        }
        /// <summary>
        /// Same lookup as the other overload, with null in place of the xml part.
        /// </summary>
        public List<string> GetsUsedBy(string fieldname)
        {
            return ConfigCreatorHelper.GetUsedBy(DataEngine.VorlagenDir, null, fieldname);
        }
    }
}
