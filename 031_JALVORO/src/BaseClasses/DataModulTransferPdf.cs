/*
 * Lists template files a user can pick, records which ones are chosen, and turns that choice into
 * per-device command files (.acc) and zip archives in the LOG folder under the data path.
 * GetPdfVorlagen sets the mode (Word .rtf templates or PDF templates with images and UserConfig
 * XML), PrepareToSend stores the chosen names and whether to remove or send, and TransferItems
 * then writes the output for each selected device. So the three methods must run in that order.
 * Parser modules come from the data provider's "FormularSelector" module, both for finding
 * companion files of a template and for SaveBefundBlob, which hands a received PDF to the parser.
 */
using MeldaVex.DBLoader;
using MeldaVex.PdfEngine;
using PDF.Parser.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MeldaVex.FtpService;
using JALVORO.Engine.Helper;
using WNClassLibrary;
using JALVORO.Engine.ViewModels;

namespace JALVORO.BaseClasses
{
    /// <summary>
    /// Obtained at runtime from the data provider under "FrmVersionHandler"; without it
    /// GetPdfVorlagen returns null.
    /// </summary>
    public interface IFrmVersionHandler
    {
        void RefreshLocalFiles();
        /// <summary>
        /// Appends entries to the passed list; GetPdfVorlagen calls it before adding local files,
        /// so these entries come first in its result.
        /// </summary>
        void AddDirFtpFileNames(List<FileInfo> fList);
    }

    /// <summary>What the PDF import asks of the template transfer: a received PDF into the blob database.</summary>
    public interface IDataModulTransferPdf
    {
        void SaveBefundBlob(FileInfo fileInfo);
    }

    public class DataModulTransferPdf : DataModulBase, IDataModulTransferPdf
    {
        /// <summary>
        /// File names chosen in PrepareToSend, relative to the Word or PDF template folder
        /// depending on sendWordFiles.
        /// </summary>
        public List<string> VorlageToSend { get; } = new List<string>();
        /// <summary>
        /// Parser of the last file loaded; each TransferItems iteration and each SaveBefundBlob
        /// call overwrites it.
        /// </summary>
        private IParserModulCreator dataPdf;
        private bool deleteFiles;
        private bool deleteFilesBefore;
        private readonly IFrmVersionHandler frmHandler;
        /// <summary>
        /// Set by GetPdfVorlagen and read by TransferItems to choose the source folder and the zip
        /// suffix.
        /// </summary>
        private bool sendWordFiles;

        public DataModulTransferPdf(DbController cont) : base(cont)
        {
            // The `as` cast leaves frmHandler null when the module is missing or of another type.
            var plugin = cont.DataProvider.GetDataModul("FrmVersionHandler");
            frmHandler = plugin as IFrmVersionHandler;
        }

        public FileInfo[] GetPdfVorlagen(bool sendWord)
        {
            if (frmHandler == null)
                return null;
            frmHandler.RefreshLocalFiles();

            sendWordFiles = sendWord;
            if (sendWord)
            {
                // Word mode returns only *.rtf files from this folder; FTP entries, images and XML
                // files are not added. An empty path gives null, not an empty array.
                string dirFtp = ((IPdfConfiguration)Controller.DevInfo.Config).WordVorlagen;
                if (string.IsNullOrEmpty(dirFtp))
                    return null;
                var dtiFtp = new DirectoryInfo(dirFtp);
                return dtiFtp.GetFiles("*.rtf").ToList().ToArray();
            }
            var files = new List<FileInfo>();
            frmHandler.AddDirFtpFileNames(files);

            string dir = ((IPdfConfiguration)Controller.DevInfo.Config).PdfVorlagenPath;
            if (string.IsNullOrEmpty(dir))
                return null;
            var dti = new DirectoryInfo(dir);
            // Each group is sorted by name, so the result is FTP entries, then Bild*.png, then
            // UserConfig*.xml.
            var fi = dti.GetFiles("Bild*.png").OrderBy(p => p.Name);
            files.AddRange(fi);
            var fi2 = dti.GetFiles("UserConfig*.xml").OrderBy(p => p.Name);
            files.AddRange(fi2);
            return files.ToArray();
        }

        public void PrepareToSend(List<string> items, bool senden, bool deleteBefore)
        {
            // senden false switches TransferItems to remove mode.
            deleteFiles = !senden;
            deleteFilesBefore = deleteBefore;
            // Replaces the previous selection rather than adding to it.
            VorlageToSend.Clear();
            VorlageToSend.AddRange(items);
        }

        public bool TransferItems(FullSyncParams fullSyncParams)
        {
            if (fullSyncParams.SelectedClients.Length == 0)
            {
                fullSyncParams.Ok = false;
                fullSyncParams.Message = "Es wurden keine Geräte ausgewählt";
                return false;
            }

            // Remove mode writes one .acc per device and no zip. For example, deleteBefore true
            // with a.pdf and b.pdf gives the lines "RemoveAllPdf:", "RemovePdf:a.pdf",
            // "RemovePdf:b.pdf".
            if (deleteFiles)
            {
                foreach (var selCli in fullSyncParams.SelectedClients)
                {
                    List<string> del = new List<string>();
                    if (deleteFilesBefore)
                        del.Add("RemoveAllPdf:");
                    foreach (var source in VorlageToSend)
                        del.Add("RemovePdf:" + source);
                    MhFunctions.SaveToFile(del,
                        Path.Combine(DevInfo.Config.DataPath, "LOG",
                            "0_" + selCli.Name + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".acc"), Encoding.Unicode);
                }

                return true;
            }


            // Collects each file once, compared by Name rather than full path, together with the
            // companion files its parser requires.
            var fiAll = new List<FileInfo>();
            foreach (string source in VorlageToSend)
            {
                try
                {
                    var fi = sendWordFiles
                        ? new FileInfo(Path.Combine(((IPdfConfiguration)Controller.DevInfo.Config).WordVorlagen, source))
                        : new FileInfo(Path.Combine(((IPdfConfiguration)Controller.DevInfo.Config).PdfVorlagenPath, source));
                    // Selected names that no longer exist on disk are skipped without a message.
                    if (fi.Exists)
                    {
                        if (fiAll.FirstOrDefault(p => p.Name == fi.Name) == null)
                            fiAll.Add(fi);
                        // The parser is loaded even for XML files; those and files without a
                        // parser are still sent but add no companion files.
                        dataPdf = LoadPdfHandler(fi);
                        if (dataPdf == null)
                            continue;
                        if (fi.Extension == ".xml")
                            continue;
                        List<string> additionalFiles = dataPdf.GetRequiredFileNames(fi);
                        if (additionalFiles == null)
                            continue;
                        foreach (var addFile in additionalFiles)
                        {
                            // Companion files are resolved in the PDF template folder even in Word
                            // mode, and their existence is not checked here.
                            var zfile = new FileInfo(Path.Combine(((IPdfConfiguration)Controller.DevInfo.Config).PdfVorlagenPath, addFile));
                            if (fiAll.FirstOrDefault(p => p.Name == zfile.Name) == null)
                                fiAll.Add(zfile);
                        }
                    }
                }
                catch
                {
                    // Any exception stops the whole transfer before any device gets an .acc or
                    // zip.
                    fullSyncParams.Message =
                        "Vorlage konnte nicht geladen werden.\nBitte schließen Sie alle PDF-Dateien!";
                    fullSyncParams.Ok = false;
                    return false;
                }

            }

            // Empty when none of the selected names exist on disk.
            if (!fiAll.Any())
            {
                fullSyncParams.Ok = false;
                fullSyncParams.Message = "Es wurden keine Vorlagen ausgewählt";
                return false;
            }

            // Each device gets an .acc, which holds only "RemoveAllPdf:" or nothing, followed by
            // "0_<device>_RTF.zip" or "0_<device>_FRM.zip".
            foreach (var selCli in fullSyncParams.SelectedClients)
            {
                List<string> del = new List<string>();
                if (deleteFilesBefore)
                    del.Add("RemoveAllPdf:");
                MhFunctions.SaveToFile(del,
                    Path.Combine(DevInfo.Config.DataPath, "LOG",
                        "0_" + selCli.Name + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".acc"), Encoding.Unicode);
                if (
                    !ZipService.ZipToFile(fiAll.ToArray(),
                        Path.Combine(@Controller.DevInfo.Config.DataPath, "LOG", "0_" + selCli.Name) +
                        (sendWordFiles ? "_RTF.zip" : "_FRM.zip"), false, ""))
                {
                    // A zip failure stops the loop; devices handled before it already have their
                    // files written.
                    fullSyncParams.Ok = false;
                    fullSyncParams.Message = "Fehler beim Übertragen der PDF-Vorlagen";
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Used by the PDF import; if no parser matches the file, nothing is saved.
        /// </summary>
        public void SaveBefundBlob(FileInfo fileInfo)
        {
            dataPdf = LoadPdfHandler(fileInfo);
            dataPdf?.SaveBefundBlob(fileInfo, null);
        }



        private IParserModulCreator LoadPdfHandler(FileInfo fileInfo)
        {
            // Returns null when the selector module is missing, is not an IParserModulSelector, or
            // yields no IParserModulCreator.
            var parserModul = Ctrl.DataProvider.GetDataModul("FormularSelector");
            var parserM = (parserModul as IParserModulSelector)?.GetParserModul(fileInfo);
            return parserM as IParserModulCreator;
        }
    }
}
