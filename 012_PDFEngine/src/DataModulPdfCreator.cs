using System;
using System.IO;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using PDF.Parser.Interfaces;
using WNClassLibrary;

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

        public void OpenConfigFileCreator(FileInfo fileInfo)
        {
            ClearParser();
            DocParser.OpenParserDocument(fileInfo);
            Controller.InvokeNotifyChange(NOTIFY_FRMCHANGED, 0);
        }

        /// <summary>
        /// Reads a filled PDF back; when that succeeds, its file goes into the BEFUND row named by
        /// the number of its file name and leaves the folder, else it is moved to the error folder.
        /// </summary>
        public bool SaveBefundBlob(FileInfo fileInfo, object progressHandler)
        {
            var id = GetIdFromFilename(fileInfo.Name);
            if (id.HasValue && MoveData(fileInfo, progressHandler))
            {
                var cmd = new SqlCommand("UPDATE BEFUND SET DATEI=@Datei WHERE ID=@Id");
                cmd.Parameters.Add(new SqlParameterData("@Datei", System.Data.DbType.Binary, File.ReadAllBytes(fileInfo.FullName)));
                cmd.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32, id.Value));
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
