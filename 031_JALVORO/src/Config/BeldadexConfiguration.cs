using System;
using System.Windows.Forms;
using Microsoft.Win32;
using WNClassLibrary;
using MeldaVex.DBLoader;
using MeldaVex.PlattformExtensions;

namespace JALVORO.Config
{
    /// <summary>
    /// The configuration of a database program: the registry key
    /// HKLM\SOFTWARE\Beldadex\Config\&lt;name&gt; (name = first command-line argument, else
    /// "Standard") gives IniPath; its Beldadex.ini gives the database (DATENBANK, SERVER, BENUTZER,
    /// PASSWORT), the blob database (BLOBDATENBANK) and the data folder (DATENPFAD, else IniPath).
    /// </summary>
    public class BeldadexConfiguration : DbConfiguration, IBeldadexConfiguration, MeldaVex.PdfEngine.IPdfConfiguration
    {
        public DbParams BlobParams { get; } = new DbParams();

        protected override void ReadConfiguration()
        {
            SetIsPc(true);
            string[] args = Environment.GetCommandLineArgs();
            string name = args.Length > 1 ? args[1] : "Standard";
            RegistryKey key = MHWinExtensions.Open32Key(Registry.LocalMachine, "SOFTWARE\\Beldadex\\Config\\" + name)
                ?? MHWinExtensions.Open32Key(Registry.LocalMachine, "SOFTWARE\\Beldadex\\Config\\Standard");
            if (key == null)
                throw new Exception("Kein Standard-Eintrag in der Registry! - Fehler beim Lesen der Konfiguration");
            SetUserProperty("RegistryConfiguration", name);
            SetIniPath(MhFunctions.EnsureDelimiter(key.GetValue("IniPath").ToString(), "\\"));
            new MhIniReader(IniPath + "Beldadex.ini", ReadIniEntry);
            if (string.IsNullOrEmpty(DataPath))
                SetDataPath(IniPath);
            SetDeviceName(Environment.MachineName);
            SetApplicationName(Application.ProductName);
        }

        private void ReadIniEntry(string name, string value)
        {
            switch (name.ToUpper())
            {
                case "DATENBANK":
                    DbParams.DbFile = value;
                    break;
                case "BLOBDATENBANK":
                    BlobParams.DbFile = value;
                    break;
                case "SERVER":
                    DbParams.ServerName = BlobParams.ServerName = value;
                    break;
                case "BENUTZER":
                    DbParams.Username = BlobParams.Username = value;
                    break;
                case "PASSWORT":
                    DbParams.Password = BlobParams.Password = value;
                    break;
                case "DATENPFAD":
                    SetDataPath(MhFunctions.EnsureDelimiter(value, System.IO.Path.DirectorySeparatorChar.ToString()));
                    break;
                case "PDFVORLAGEN":
                    pdfVorlagenPath = value;
                    break;
                case "PDFDATEN":
                    pdfDaten = value;
                    break;
                case "PDFPROTOKOLLE":
                    pdfProtokolle = value;
                    break;
                case "PDFERR":
                    pdfErr = value;
                    break;
                case "WORDVORLAGEN":
                    wordVorlagen = value;
                    break;
                case "PFLICHTFELDER":
                    short.TryParse(value, out verhaltenPflichtfelder);
                    break;
            }
        }

        private string pdfVorlagenPath, pdfDaten, pdfProtokolle, pdfErr, wordVorlagen;
        private short verhaltenPflichtfelder = 1;

        /// <summary>The PDF folders (ini PDFVORLAGEN, PDFDATEN, PDFPROTOKOLLE, PDFERR, WORDVORLAGEN), else in the data folder.</summary>
        public string PdfVorlagenPath => pdfVorlagenPath ?? DataPath + "Vorlagen";

        public string PdfDaten => pdfDaten ?? DataPath + "PDFDaten";

        public string PdfProtokolle => pdfProtokolle ?? DataPath + "Protokolle";

        public string PdfErr => pdfErr ?? DataPath + "PDFErr";

        public string WordVorlagen => wordVorlagen ?? DataPath + "WordVorlagen";

        /// <summary>ini PFLICHTFELDER: 0 lets a form be stored with empty mandatory fields.</summary>
        public short VerhaltenPflichtfelder => verhaltenPflichtfelder;

        public string GetLicence(string modul)
        {
            return Licence.LicenceServer.GetLicence(modul);
        }

        /// <summary>
        /// True when at least anzahl of the module are licensed. The programs show the refusal
        /// themselves ("Modul ... ist nicht lizensiert").
        /// </summary>
        public bool IsLicenced(string modul, bool showMessage, int anzahl = 1)
        {
            int.TryParse(GetLicence(modul), out int licenced);
            return licenced >= anzahl;
        }
    }
}
