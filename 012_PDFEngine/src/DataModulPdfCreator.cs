using System;
using System.IO;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using PDF.Parser.Interfaces;
using WNClassLibrary;
using System.Collections.Generic;
using System.Linq;
using PDF.Parser.Configs;
using PDF.Parser.Frm.Formfields;
using Xfinium.Pdf.Forms;
using P = PDF.Parser.Configs;

namespace PDF.Engine
{
    /// <summary>
    /// The PDF module of the programs: fills, reads filled documents back and files them as
    /// blobs of their BEFUND rows.
    /// </summary>
    public class DataModulPdfCreator : DataModulPdf, IParserModulCreator, IDataModul
    {
        public DataModulPdfCreator(DbController ctrl) : base(ctrl) { }

        public IParser DocParser => Parser;

        public string ExtraConfigFileName { get; set; }

        public List<IParserPage> GetPages()
        {
            return DocParser.Doc?.Tabs ?? new List<IParserPage>();
        }

        /// <summary>
        /// An FRM form made from the PDF's fields (a tab per page, a field of the fitting kind per
        /// PDF field, the PDF's config XMLs and grids (/PARAMS)), written to a temporary file.
        /// </summary>
        public FileInfo GetFrmDataFromPdf(FileInfo pdfFile)
        {
            var doc = new P.PdfDoc(pdfFile, VorlagenDir);
            var config = new FormConfig { Name = Path.ChangeExtension(pdfFile.Name, ".frm") };
            var configFiles = doc.GetProperty("/CONFIGFILES")?.Value;
            if (configFiles != null) config.Properties.Add("/CONFIGFILES", configFiles);
            var parameters = doc.GetProperty("/PARAMS")?.Value;
            if (parameters != null) config.Properties.Add("/PARAMS", parameters);
            for (var i = 0; i < doc.Document.Pages.Count; i++)
            {
                var tab = new FormTab { Name = "Seite" + (i + 1), Label = "Seite " + (i + 1) };
                foreach (var field in doc.Document.Pages[i].Fields)
                {
                    FormField ff = field is PdfRadioButtonField ? new RadioFormField() : field is PdfCheckBoxField ? new CheckBoxFormField()
                        : field is PdfComboBoxField || field is PdfListBoxField ? new ComboBoxFormField()
                        : field is PdfPushButtonField ? (FormField)new PictureFormField() : new TextFormField();
                    ff.Name = field.Name;
                    ff.Label = string.IsNullOrEmpty(field.AlternateName) ? field.Name : field.AlternateName;
                    ff.ReadOnly = field.ReadOnly;
                    if (ff is RadioFormField rf)
                        foreach (var w in field.Widgets.OfType<PdfButtonWidget>()) rf.Values.Add(w.ExportValue, w.ExportValue);
                    tab.Fields.Add(ff);
                }
                config.Tabs.Add(tab);
            }
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".frm");
            config.Save(file);
            return new FileInfo(file);
        }

        /// <summary>The names of the image fields (push buttons) of a PDF template.</summary>
        public List<string> GetImageControlNames(string file)
        {
            var doc = new P.PdfDoc(new FileInfo(Path.IsPathRooted(file) ? file : Path.Combine(VorlagenDir, file)), VorlagenDir);
            return doc.Document.Form.Fields.OfType<PdfPushButtonField>().Select(f => f.Name).ToList();
        }

        /// <summary>The choices of a field of the open template: the export values of its boxes.</summary>
        public PropertyList GetPdfFieldProperties(string name)
        {
            var list = new PropertyList();
            var field = (DocParser.Doc as P.PdfDoc)?.Document.Form.Fields.FirstOrDefault(f => f.Name == name);
            if (field == null) return list;
            foreach (var w in field.Widgets.OfType<PdfButtonWidget>().Where(w => w.ExportValue != null))
                list.Add(w.ExportValue, w.ExportValue);
            return list;
        }

        public void OpenConfigFileCreator(FileInfo fileInfo)
        {
            ClearParser();
            DocParser.OpenParserDocument(fileInfo);
            Controller.InvokeNotifyChange(NOTIFY_FRMCHANGED, 0);
        }

        /// <summary>
        /// Reads a filled PDF back; when that succeeds, its file goes into the BEFUND row named by
        /// the number of its file name and leaves the folder, else (also without such a row) it is
        /// moved to the error folder.
        /// </summary>
        public bool SaveBefundBlob(FileInfo fileInfo, object progressHandler)
        {
            var id = GetIdFromFilename(fileInfo.Name);
            var befund = new TableDescription("BEFUND") { SqlSelect = "SELECT COUNT(*) FROM BEFUND WHERE ID=@Id" };
            befund.GetParameterByName("@Id").Value = id;
            if (id.HasValue && Convert.ToInt32(DbConn.ExecuteScalar(befund)) > 0 && MoveData(fileInfo, progressHandler))
            {
                var cmd = new SqlCommand("UPDATE BEFUND SET DATEI=@Datei WHERE ID=@Id");
                cmd.Parameters.Add(new SqlParameterData("@Datei", System.Data.DbType.Binary, File.ReadAllBytes(fileInfo.FullName)));
                cmd.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32, (object)id.Value));
                bool stored;
                using (var conn = DbConn.OpenDataConnection())
                using (var trans = conn.GetDataTransaction(false))
                {
                    stored = trans.ExecuteCommand(cmd);
                }
                if (stored)
                {
                    fileInfo.Delete();
                    return true;
                }
            }
            if (!string.IsNullOrEmpty(ErrDir))
            {
                Directory.CreateDirectory(ErrDir);
                var dest = Path.Combine(ErrDir, fileInfo.Name);
                if (File.Exists(dest)) File.Delete(dest);
                fileInfo.MoveTo(dest);
            }
            return false;
        }
    }
}
