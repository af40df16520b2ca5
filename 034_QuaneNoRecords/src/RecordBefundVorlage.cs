/*
 * Describes a template file as a finding record: the constructor fills the inherited file fields
 * from a FileInfo and stores print settings, and the IRecKennung and ISelectable members expose
 * the given id and the file name.
 */
using System;
using System.IO;
using WNClassLibrary;
using MeldaVex.DBConnection;
using ValreVio;
using System.Collections.Generic;

namespace QuaneNo.Records
{
    /// <summary>
    /// Eine Klasse zur Verwaltung des Befunddatensatzes
    /// </summary>
    public class RecordBefundVorlage: RecordBefund, IRecKennung, ISelectable
    {
        private readonly int id;
        /// <summary>
        /// Runs the parameterless base constructor first, so Datum is set to now before IsVorlage
        /// is switched to true.
        /// </summary>
        public RecordBefundVorlage(int id, FileInfo fi, string printer, Dictionary<string, string> filters, bool preview, bool onlyprint,string version) : base()
        {
            this.id = id;
            FileInfo = fi;
            IsVorlage = true;
            // Dateiname and DataDir come from the FileInfo, so the inherited File property
            // resolves to the same path unless an external object is registered for that name.
            Dateiname = fi.Name;
            DataDir = fi.DirectoryName;
            Name = Dateiname;
            Printer = printer;
            Filters = filters;
            Preview = preview;
            OnlyPrint = onlyprint;
            try
            {
                // "2.5" and "2,5" both give 2.5. Text that cannot be parsed leaves Version at 1.
                if (!string.IsNullOrEmpty(version))
                    Version = Convert.ToDouble(version.Replace(',','.'), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch { }
        }

        public FileInfo FileInfo { get; }
        public Dictionary<string, string> Filters { get; set; }
        public bool OnlyPrint { get; set; }
        public bool Preview { get; set; }
        public string Printer { get; set; }

        /// <summary>	TRUE wenn die Datei vom Typ .frm ist </summary>
        public bool IsFrm => FileInfo.Extension.Equals(".frm", StringComparison.CurrentCultureIgnoreCase);

        /// <summary>
        /// Returns the id passed to the constructor, not the inherited record Id.
        /// </summary>
        public int RecId()
        {
            return id;
        }

        public string Kurz()
        {
            return id.ToString();
        }

        public string Lang()
        {
            return Dateiname;
        }

        public override string ToString()
        {
            return Dateiname;
        }


    }
}
