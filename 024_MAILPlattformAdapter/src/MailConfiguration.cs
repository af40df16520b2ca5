/*
 * Loads the mail sender's startup configuration. It picks a registry configuration key from the
 * first command-line argument, falling back to Standard and then MobileSync. From that key it
 * takes the ini directory, then reads the PDF data path from Beldadex.ini or, failing that, from
 * the ProgData registry key. The data path must be set before CheckStartupConfiguration creates
 * its folders and before LoadSettings reads email.xml from the ini directory. GetSettings returns
 * whatever LoadSettings stored.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Xml.Serialization;
using MeldaVex;
using WNClassLibrary;
using MeldaVex.PlattformExtensions;
using MAILTypes;

namespace MAILPlattformAdapter
{
    internal class MailConfiguration : ConfigurationBase
    {
        private const string EMAILSETTINGS = "email.xml";
        /// <summary>
        /// Stays null until LoadSettings runs at the end of ReadConfiguration.
        /// </summary>
        private EmailSettings settings;

        protected override ISettings GetSettings()
        {
            return this.settings;
        }

        protected override void ReadConfiguration()
        {
            this.SetIsPc(true);
            string[] commandLineArgs = Environment.GetCommandLineArgs();
            // Index 0 of GetCommandLineArgs is the program itself, so a start like "app.exe
            // Filiale" opens Config\Filiale, and a start with no argument opens Config\Standard.
            RegistryKey registryKey = commandLineArgs.Length > 1 ? MHWinExtensions.Open32Key(Registry.LocalMachine, "SOFTWARE\\Beldadex\\Config\\" + commandLineArgs[1]) : MHWinExtensions.Open32Key(Registry.LocalMachine, "SOFTWARE\\Beldadex\\Config\\Standard");
            string regConfig = commandLineArgs.Length > 1 ? commandLineArgs[1] : "Standard";
            // A named configuration with no registry key falls back to Standard.
            if (registryKey == null)
            {
                registryKey = MHWinExtensions.Open32Key(Registry.LocalMachine, "SOFTWARE\\Beldadex\\Config\\Standard");
            }
            if (registryKey == null)
            {
                // MobileSync is the last fallback, and it is the only one that also changes the
                // recorded configuration name.
                regConfig = "MobileSync";
                registryKey = MHWinExtensions.Open32Key(Registry.LocalMachine, "SOFTWARE\\Beldadex\\Config\\MobileSync");
            }
            this.SetUserProperty("RegistryConfiguration", regConfig);
            if (registryKey != null)
            {
                this.SetIniPath(MhFunctions.EnsureDelimiter(registryKey.GetValue("IniPath").ToString(), "\\"));
                string filename = this.IniPath + "Beldadex.ini";
                // The reader calls ReadIniEntry for each entry, so a PDFPFAD entry in Beldadex.ini
                // sets DataPath here.
                new MhIniReader(filename, new MhIniReader.IniEntryDelegate(this.ReadIniEntry));
                // DataPath is still empty here when Beldadex.ini had no PDFPFAD entry.
                if (string.IsNullOrEmpty(this.DataPath))
                {
                    registryKey = MHWinExtensions.Open32Key(Registry.LocalMachine, "SOFTWARE\\Beldadex\\ProgData");
                    if (registryKey != null)
                    {
                        filename = registryKey.GetValue("ProgPath").ToString();
                    }
                    // For example, a ProgPath of "C:\Prog" gives a data path of "C:\Prog\PDF\".
                    this.SetDataPath(MhFunctions.EnsureDelimiter(filename + "\\PDF", "\\"));
                }
                // Both paths are already set here, so the check can validate them and LoadSettings
                // can copy DataPath into the settings.
                this.CheckStartupConfiguration();
                this.SetDeviceName(Environment.MachineName);
                this.SetApplicationName("BeldadexMAILSender");
                this.LoadSettings();
                return;
            }
            // Reached only when none of the three configuration keys could be opened.
            throw new Exception("Kein Standard-Eintrag in der Registry! - Fehler beim Lesen der Konfiguration");
        }

        /// <summary>
        /// Throws if either path is empty, then creates the data directory and its ERSTELLT,
        /// GESENDET and ERR subfolders where they are missing, leaving existing folders untouched.
        /// </summary>
        private void CheckStartupConfiguration()
        {
            if (string.IsNullOrEmpty(this.IniPath))
            {
                throw new Exception("Ini-Pfad wurde nicht gefunden!");
            }
            if (string.IsNullOrEmpty(this.DataPath))
            {
                throw new Exception("PDF-Pfad wurde nicht gefunden!");
            }
            File.Exists(Path.Combine(this.IniPath, EMAILSETTINGS));
            if (!Directory.Exists(this.DataPath))
            {
                Directory.CreateDirectory(this.DataPath);
            }
            if (!Directory.Exists(Path.Combine(this.DataPath, "ERSTELLT")))
            {
                Directory.CreateDirectory(Path.Combine(this.DataPath, "ERSTELLT"));
            }
            if (!Directory.Exists(Path.Combine(this.DataPath, "GESENDET")))
            {
                Directory.CreateDirectory(Path.Combine(this.DataPath, "GESENDET"));
            }
            if (!Directory.Exists(Path.Combine(this.DataPath, "ERR")))
            {
                Directory.CreateDirectory(Path.Combine(this.DataPath, "ERR"));
            }
        }

        private void ReadIniEntry(string name, string value)
        {
            // The name must match exactly, including case, and other entries are ignored; if
            // PDFPFAD appears more than once, the last one wins.
            if (name.Equals("PDFPFAD"))
            {
                this.SetDataPath(MhFunctions.EnsureDelimiter(value, "\\"));
            }
        }

        private void LoadSettings()
        {
            string filename = Path.Combine(this.IniPath, EMAILSETTINGS);
            // A missing email.xml is not an error, and default settings are used instead.
            if (!File.Exists(filename))
            {
                this.settings = new EmailSettings();
            }
            else
            {
                using (StreamReader streamReader = new StreamReader(filename))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(EmailSettings));
                    this.settings = (EmailSettings)xmlSerializer.Deserialize(streamReader);
                }
            }
            ((BaseSettings)this.settings).XmlFileName = filename;
            // The data path from the ini file or registry always overrides any PdfPfad stored in
            // the XML.
            this.settings.PdfPfad = this.DataPath;
        }
    }
}
