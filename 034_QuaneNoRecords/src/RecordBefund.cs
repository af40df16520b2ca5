/*
 * Holds a finding record together with the file it points to on disk. File resolves the path
 * lazily: the cached FileInfo first, then an external object keyed by the file name, then DataDir
 * combined with Dateiname, or a search for Id.* when no name is stored. DateiVorhanden caches
 * whether that file exists, and SetDateiname clears both caches so the next read resolves again.
 * After a database load, DataDir is taken from the external object "DataDir".
 */
using System;
using System.Collections.Generic;
using System.IO;
using WNClassLibrary;
using System.Data;
using System.Linq;
using ValreVio;

namespace QuaneNo.Records
{
    /// <summary>
    /// Eine Klasse zur Verwaltung des Befunddatensatzes
    /// </summary>
    public class RecordBefund : EBefund
    {
        private FileInfo file;
        /// <summary>
        /// Null means not yet checked; SetDateiname resets it to null and SetNullfile forces it to
        /// false.
        /// </summary>
        private bool? dateiVorhanden;
        private string extension;
        public double Version { get; set; } = 1;
        public RecordBefund() : base()
        {
            Datum = DateTime.Now;
            IsVorlage = false;
        }
        /// <summary>
        /// Sets only DataDir and does not run the parameterless constructor above, so Datum and
        /// IsVorlage are not set here.
        /// </summary>
        public RecordBefund(string dataDirectory)
        {
            DataDir = dataDirectory;
        }

        public bool PossibleModified { get; set; }
        public string DataDir { get; set; }
        public bool IsVorlage { get; set; }
        public List<IPreview> Previews { get; set; }
        public FileInfo File
        {
            get
            {
                if (file != null) return file;
                // An external object registered under "BlobFileName:" plus the name takes
                // precedence over the data directory.
                file = GetExternalObject("BlobFileName:" + Dateiname) as FileInfo;
                if (file != null) return file;
                // Without a data directory the placeholder is returned and Extension stays unset.
                if (DataDir == null) return SetNullfile();
                if (string.IsNullOrEmpty(Dateiname))
                {
                    DirectoryInfo di = new DirectoryInfo(DataDir);
                    // With no stored name, the first entry returned for the Id with any extension
                    // is taken, e.g. Id 42 matches 42.pdf.
                    FileInfo[] fis = di.GetFiles(Id + ".*");
                    file = (fis.Length > 0) ?  fis[0] : SetNullfile();
                }
                else
                    file = new FileInfo(Path.Combine(DataDir, Dateiname));
                
                if (file!=null) extension=file.Extension.ToLower();
                return file ?? (file = SetNullfile());
            }
        }

        /// <summary>
        /// The placeholder is a relative FileInfo that names no real file, and existence is fixed
        /// to false without touching the disk.
        /// </summary>
        private FileInfo SetNullfile()
        {
            file = new FileInfo("Kein Dateiname vorhanden");
            dateiVorhanden = false;
            return file;
        }

        public bool DateiVorhanden
        {
            get
            {
                // Checked once; later reads reuse the cached answer until SetDateiname clears it.
                if (dateiVorhanden == null)
                    dateiVorhanden = (File != null && File.Exists);
                return dateiVorhanden.Value;
            }
        }

        public string Extension
        {
            get { return extension; }
        }

        public void SetDateiname(string datei)
        {
            if (!string.IsNullOrEmpty(datei))
            {
                // Compares the full argument with the stored bare name, so an argument that
                // carries a directory will not match and returns early only if it equals that
                // name.
                if (datei.Equals(Dateiname)) return;
                Dateiname = Path.GetFileName(datei);
                file = null;
                dateiVorhanden = null;
                // A directory part in the argument also replaces DataDir, e.g. "dir/a.pdf" gives
                // DataDir "dir" and Dateiname "a.pdf".
                var dirname = Path.GetDirectoryName(datei);
                if (!string.IsNullOrEmpty(dirname))
                {
                    DataDir = dirname;
                }
            }
            else
            {
                // Any exception from the directory lookup, such as a null or missing DataDir, is
                // swallowed and the fields keep their values.
                try
                {
                    DirectoryInfo di = new DirectoryInfo(DataDir);
                    // Looks for Id_Name.*, e.g. Id 7 and Name "Bild" match 7_Bild.jpg; the first
                    // returned entry wins.
                    var files = di.GetFiles(Id + "_" + Name + ".*");
                    if (files.Any())
                    {
                        Dateiname = files[0].Name;
                        file = new FileInfo(Path.Combine(DataDir, Dateiname));
                        dateiVorhanden = true;
                    }
                    else
                    {
                        SetNullfile();
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        public DateTime? LastAccess { get; set; }

        protected override void AfterLoadedProperties(IDataReader reader)
        {
            base.AfterLoadedProperties(reader);
            DataDir = GetExternalObject("DataDir").ToString();
        }
    }
}
