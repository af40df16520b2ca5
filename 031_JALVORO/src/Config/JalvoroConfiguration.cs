using System;
using System.IO;
using System.Xml.Serialization;
using WNClassLibrary;
using MeldaVex.DBLoader;

namespace JALVORO.Config
{
    /// <summary>
    /// The settings of the remote service, kept in IniPath/Jalvoro.xml: the sync interval
    /// (MobileTimeIntervall, ms) and every how many passes the calendar sync runs
    /// (GoogleTimeIntervall); unset, the service takes its defaults.
    /// </summary>
    [Serializable]
    public class JalvoroSettings : BaseSettings
    {
        public int? MobileTimeIntervall { get; set; }

        public int? GoogleTimeIntervall { get; set; }

        public static JalvoroSettings Load(string fileName)
        {
            JalvoroSettings settings = null;
            if (File.Exists(fileName))
            {
                using (var reader = new StreamReader(fileName))
                {
                    settings = new XmlSerializer(typeof(JalvoroSettings)).Deserialize(reader) as JalvoroSettings;
                }
            }
            settings = settings ?? new JalvoroSettings();
            settings.XmlFileName = fileName;
            return settings;
        }
    }

    /// <summary>
    /// The configuration of the remote service: that of the database programs (with its PDF
    /// folders), its settings and the TCP port (JALVOROPORT).
    /// </summary>
    public class JalvoroConfiguration : BeldadexConfiguration
    {
        private JalvoroSettings settings;
        private int jalvoroPort;

        public override int JalvoroPort => jalvoroPort;

        public override string ConfigurationName
        {
            get
            {
                string[] args = Environment.GetCommandLineArgs();
                return args.Length > 1 ? args[1] : "Standard";
            }
        }

        protected override void ReadConfiguration()
        {
            base.ReadConfiguration();
            new MhIniReader(IniPath + "Beldadex.ini", ReadIniEntry);
            settings = null;
        }

        protected override ISettings GetSettings()
        {
            return settings ?? (settings = JalvoroSettings.Load(Path.Combine(IniPath, "Jalvoro.xml")));
        }

        private void ReadIniEntry(string name, string value)
        {
            switch (name.ToUpper())
            {
                case "JALVOROPORT":
                    int.TryParse(value, out jalvoroPort);
                    break;
            }
        }
    }

    /// <summary>The platform adapter of the remote service (configuration JalvoroConfiguration).</summary>
    public sealed class PlattformAdapterJalvoro : PlattformAdapterDb
    {
        public static PlattformAdapterJalvoro NewInstance()
        {
            var pa = new PlattformAdapterJalvoro();
            pa.Initialize();
            return pa;
        }

        public override void Initialize()
        {
            base.Initialize();
            Configuration.ReloadConfiguration();
        }

        protected override IConfiguration CreateConfiguration()
        {
            return new JalvoroConfiguration();
        }
    }
}
