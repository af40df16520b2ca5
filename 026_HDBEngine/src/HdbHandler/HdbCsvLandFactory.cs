namespace HDB.Engine.HdbHandler {
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using HDB.Engine.HdbClients;
    using HDB.Engine.HdbInterfaces;
    using HDB.Engine.Properties;
    using WNDBConnection;
    using QuaneNo.Records.Anlage.EntityEnhanced;
    using QuaneNo.Records.Mitarb;
    using WNInterfaces;
    using WNRecordsAnlage;

    /// <summary>
    /// Implements the HDB Data records for the federal states of austria
    /// Needs some fields from the company to make a csv file
    /// </summary>
    internal class HdbCsvLandFactory {
        /// <summary>
        /// Land selects the region: 6 goes to the HclBgld clients, 0 to HclItalien, any other value
        /// produces no record.
        /// </summary>
        private Zugangsdaten zugangsdaten;
        private IHdbStamm hdbstamm;
        public string ErrorMessage { get; private set; }

        public HdbCsvLandFactory(Zugangsdaten zg, IHdbStamm hdbstm) {
            zugangsdaten = zg;
            hdbstamm = hdbstm;
        }

        /// <summary>
        /// Create a record for csv files
        /// </summary>
        public string CreateRecord(RecordKessel d, HdbBase.SyncModus syncMode) {
            ErrorMessage = "";
            if (zugangsdaten == null) return null;
            // Plant records only exist for Land 6; every other region returns null here.
            if (zugangsdaten.Land == 6) return HdbClients.HclBgldAnlage.CreateRecord(d, zugangsdaten);
            return null;
        }
        /// <summary>
        /// Create a record for csv files
        /// </summary>
        /// <param name="messung">measurement to export</param>
        public string CreateRecord(RecordKessel d, RecordMessung messung) {
            ErrorMessage = "";
            if (zugangsdaten == null) return null;
            if (zugangsdaten.Land == 6) return HdbClients.HclBgldPruefbericht.CreateRecord(d, messung, hdbstamm);
            if (zugangsdaten.Land == 0) return HdbClients.HclItalien.CreateRecord(d, messung);

            return null;
        }
        /// <summary>
        /// Create the header entry for a day
        /// For Italy it's per Kehrgebiet not per day
        /// </summary>
        public string AddHeader(HdbBase.SyncModus syncMode) {
            ErrorMessage = "";
            if (zugangsdaten == null) return null;
            if (zugangsdaten.Land == 6) {

                // Land 6 uses a different header depending on mode: plant header unless only
                // measurements are synced.
                if (syncMode != HdbBase.SyncModus.NurMessung) {
                    return HclBgldAnlage.CreateHeader();
                } else {
                    return HclBgldPruefbericht.CreateHeader();
                }
               
            }
            if (zugangsdaten.Land == 0) return HdbClients.HclItalien.CreateHeader(zugangsdaten);
            return null;
        }

        /// <summary>
        /// Check if the values provided are sufficient for a syncronisation
        /// </summary>
        public bool CheckRecord(RecordKessel d) {   
            ErrorMessage = "";
            if (zugangsdaten == null) return false;
            if (zugangsdaten.Land == 6) return HclBgldAnlage.CheckRecord(d);
            // Any Land other than 6 or 0 fails the check.
            return zugangsdaten.Land == 0 && HclItalien.CheckRecord(d);
        }
        /// <summary>
        /// Check if the values provided are sufficient for a syncronisation
        /// </summary>
        public bool CheckRecord(RecordKessel d, RecordMessung messung) {
            ErrorMessage = "";
            if (zugangsdaten == null) return false;
            // For Land 6 only the plant data is checked; the measurement is not passed on.
            if (zugangsdaten.Land == 6) return HclBgldAnlage.CheckRecord(d);
            return zugangsdaten.Land == 0 && HclItalien.CheckRecord(d, messung);
        }

        /// <summary>
        /// Ask the user for the file to write the interface data to
        /// </summary>
        public FileInfo GetFileName(HdbBase.SyncModus syncMode) {
            // Assumes zugangsdaten is not null, unlike the other methods, which return early on
            // null.
            if (zugangsdaten.Land == 0) {
                if (String.IsNullOrEmpty(zugangsdaten.Kehrgebiet)) {
                    ErrorMessage = "Angabe für Kehrgebiet im Firmenstamm fehlt";
                    return null;
                }
                // Dots in the Kehrgebiet become underscores in the file name, e.g. "12.3" gives
                // "12_3_05032024_mis.dat" on 5 March 2024.
                String kgb = zugangsdaten.Kehrgebiet.Replace('.', '_');

                // Allow to choose the directory not a single file
                FolderBrowserDialog folderBrowserDialog1 = null;
                FileInfo fileInfo = null;
                // Loops until a directory without today's file is chosen or the user agrees to
                // reuse the existing file; cancelling the folder dialog returns null without
                // setting ErrorMessage.
                do {
                    folderBrowserDialog1 = new FolderBrowserDialog();
                    folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
                    folderBrowserDialog1.Description = "Verzeichnis für Schnittstellendatei";

                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
                        // Get the selected path
                        fileInfo = new FileInfo(Path.Combine(folderBrowserDialog1.SelectedPath, kgb + "_" + DateTime.Today.ToString("ddMMyyyy") + "_mis.dat"));
                        // A new file is returned at once with no confirmation prompt.
                        if (!fileInfo.Exists) return fileInfo;

                    } else {
                        return null;
                    }

                } while (MessageBox.Show(Resource.IT_MIS_EXISTS, "Datei schon vorhanden", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes);
                // Reached only after the user answers Yes, so the returned file already exists.
                return fileInfo;
            } else {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Title = syncMode == HdbBase.SyncModus.NurMessung ? "Dateiname Prüfberichte" : "Dateiname Anlagedaten";
                saveFileDialog1.Filter = "csv-Dateien|*.csv";
                saveFileDialog1.DefaultExt = "*.csv";

                saveFileDialog1.AddExtension = true;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
                    return new FileInfo(saveFileDialog1.FileName);
                }
                // Only the save-dialog path reports cancellation through ErrorMessage.
                ErrorMessage = "Keine Datei ausgewählt";
            }
            return null;

        }
    }
}
