/*
 * Design-time variant of the form module: it swaps in FormParserCreator and adds operations to
 * open, create, load and preview form templates and to list their pages. Opening and creating a
 * template clear the parser first, so the next access builds a fresh one, and then notify
 * listeners that the form changed.
 */
using System.IO;
using System.Collections.Generic;
using PDF.Parser.Interfaces;

using P=PDF.Parser.Parser;
using PDF.Parser.Configs;
using MeldaVex.DBLoader;

namespace PDF.Engine
{
    public class DataModulFormularCreator : DataModulFormular, IParserModulCreator
    {
        public DataModulFormularCreator(DbController ctrl) : base(ctrl) { }
        public string ExtraConfigFileName { get; set; }

        protected override IParser CreateParser()
        {
            return new P.FormParserCreator(Controller.DataProvider, VorlagenDir);
        }

        public List<IParserPage> GetPages()
        {
            // Returns the tabs of the currently open document, so a document must have been opened
            // or created first.
            return DocParser.Doc.Tabs;
        }
        public IParser DocParser => Parser;

        public void OpenConfigFileCreator(FileInfo fileInfo)
        {
            ClearParser();
            DocParser.OpenParserDocument(fileInfo);
            Controller.InvokeNotifyChange(NOTIFY_FRMCHANGED, 0);
        }
        /// <summary>
        /// After clearing, the new FrmDoc becomes the parser's document and gets a /CONFIGFILES
        /// entry naming an XML file with the same base name (Test.frm gives Test.xml;). It is then
        /// saved as template and config before listeners are notified.
        /// </summary>
        public void CreateNewFile(string file)
        {
            ClearParser();

            var frm = new FrmDoc(new FileInfo(Path.Combine(VorlagenDir, file)), VorlagenDir, true);
            (DocParser as P.BaseParser).SetDoc(frm);
            var xmlName = Path.ChangeExtension(file, ".xml");
            frm.Properties.Add("/CONFIGFILES", xmlName + ";");
            frm.SaveTemplate(file);
            frm.SaveConfig();
            Controller.InvokeNotifyChange(NOTIFY_FRMCHANGED, 0);
        }
        /// <summary>
        /// Uses a separate FormParserCreator, so the preview leaves the module's own parser and
        /// open document untouched.
        /// </summary>
        public void OpenPreview(FileInfo fi, object formular)
        {
            var preview = new P.FormParserCreator(Controller.DataProvider, VorlagenDir);
            preview.OpenPreview(fi, formular);
        }

        /// <summary>
        /// Opens the file in the current parser without clearing it first, unlike
        /// OpenConfigFileCreator.
        /// </summary>
        public void CopyFromPdf(FileInfo fileInfo)
        {
            Parser.OpenParserDocument(fileInfo);
        }

        public void LoadFrmFile(FileInfo fi)
        {
            DocParser.OpenParserDocument(fi);
        }

        public bool SaveBefundBlob(FileInfo fileInfo, object progressHandler)
        {
            return true;
        }
    }
}
