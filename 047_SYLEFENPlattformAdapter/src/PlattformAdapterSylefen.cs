using System;
using Microsoft.Win32;
using MeldaVex.DBLoader;
using MeldaVex.PlattformExtensions;
using WNClassLibrary;

namespace SYLEFEN.PlattformAdapter
{
    /// <summary>
    /// The database of the catalogue import: registry HKLM\SOFTWARE\Beldadex\Config\&lt;first
    /// argument, else Standard&gt; IniPath, and there Beldadex.ini with SERVER, DATENBANK (the
    /// database file), BENUTZER and PASSWORT.
    /// </summary>
    internal class SylefenConfiguration : DbConfiguration
    {
        protected override void ReadConfiguration()
        {
            this.SetIsPc(true);
            string[] args = Environment.GetCommandLineArgs();
            string regConfig = args.Length > 1 ? args[1] : "Standard";
            RegistryKey registryKey = MHWinExtensions.Open32Key(Registry.LocalMachine, "SOFTWARE\\Beldadex\\Config\\" + regConfig);
            if (registryKey == null)
                throw new Exception("Kein Eintrag " + regConfig + " in der Registry! - Fehler beim Lesen der Konfiguration");
            this.SetIniPath(MhFunctions.EnsureDelimiter(registryKey.GetValue("IniPath").ToString(), "\\"));
            new MhIniReader(this.IniPath + "Beldadex.ini", this.ReadIniEntry);
            this.SetDeviceName(Environment.MachineName);
            this.SetApplicationName("SYLEFEN");
        }

        private void ReadIniEntry(string name, string value)
        {
            switch (name.ToUpper())
            {
                case "SERVER": this.DbParams.ServerName = value; break;
                case "DATENBANK": this.DbParams.DbFile = value; break;
                case "BENUTZER": this.DbParams.Username = value; break;
                case "PASSWORT": this.DbParams.Password = value; break;
            }
        }
    }

    public sealed class PlattformAdapterSylefen : PlattformAdapterDb
    {
        public static PlattformAdapterSylefen NewInstance()
        {
            PlattformAdapterSylefen pa = new PlattformAdapterSylefen();
            pa.Initialize();
            return pa;
        }

        public override void Initialize()
        {
            base.Initialize();
            this.Configuration.ReloadConfiguration();
        }

        protected override IConfiguration CreateConfiguration()
        {
            return new SylefenConfiguration();
        }
    }
}
