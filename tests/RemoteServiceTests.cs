using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using JALVORO.Config;
using JALVORO.Controller;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using WNClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The remote sync service (ControllerServer, SyncService and its handlers) against a fresh
    /// main and blob database, a data folder and an FTP server on 127.0.0.1 whose LOG folder a
    /// device (PDA1, id range 1) is played in by files.
    /// </summary>
    public class RemoteServiceTests : IDisposable
    {
        private readonly DbFixture db = new DbFixture();
        private readonly List<StatusChangedEventArgs> status = new List<StatusChangedEventArgs>();
        private readonly string ini, data, ftpDir;
        private readonly int ftpPort = MailFixture.FreePort();
        private Process ftp;
        private ControllerServer ctrl;

        public RemoteServiceTests()
        {
            ini = Path.Combine(db.Folder, "ini");
            data = Path.Combine(db.Folder, "data");
            ftpDir = Path.Combine(db.Folder, "ftp");
            foreach (var dir in new[] { ini, Path.Combine(data, "LOG"), Path.Combine(data, "TMP"), Path.Combine(data, "Vorlagen"), Path.Combine(data, "DAT"), Path.Combine(ftpDir, "LOG"), Path.Combine(ftpDir, "TMP") })
                Directory.CreateDirectory(dir);
            var p = Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(Root, "db", "create.sh")}\" \"{BlobFile}\" \"{Path.Combine(Root, "db", "blob.sql")}\"") { UseShellExecute = false });
            p.WaitForExit();
            Exec("INSERT INTO ANWENDER (NAME, AKTIV, IDRANGE, AKT_G, TYP, JAHR, ID, LASTSYNC) VALUES ('PDA1', 'J', 1, 0, '5', @p0, 2, CURRENT_TIMESTAMP)", (short)DateTime.Today.Year);
            File.WriteAllText(Path.Combine(ini, "ftp.xml"), $"<FtpParams><Username>beldadex</Username><Password>beldadex</Password><FtpServer>ftp://127.0.0.1</FtpServer><FtpRootDir></FtpRootDir><Port>{ftpPort}</Port></FtpParams>");
        }

        public void Dispose()
        {
            ctrl?.SyncService?.StartStopTimer(false);
            ctrl?.SyncService?.Stop();
            try { ftp?.Kill(); } catch { }
            db.Dispose();
        }

        private static string Root
        {
            get
            {
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (root != null && !File.Exists(Path.Combine(root, "db", "create.sh")))
                    root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
                return root;
            }
        }

        private string BlobFile => Path.Combine(db.Folder, "blob.fdb");

        private void Exec(string sql, params object[] values)
        {
            var cmd = new SqlCommand(sql);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.Add(new SqlParameterData("@p" + i, DbType.Object, values[i]));
            Assert.True(db.DbConn.QuickExecuteCommand(cmd));
        }

        private object Scalar(string sql) => db.DbConn.ExecuteScalar(sql);

        private void StartFtp() => ftp = MailFixture.StartServer(ftpPort, $"-m pyftpdlib -i 127.0.0.1 -p {ftpPort} -w -d {ftpDir} -u beldadex -P beldadex");

        /// <summary>The configuration of the service: this folder, the refusing licence source.</summary>
        internal class Config : DbConfiguration, IBeldadexConfiguration, IPdfConfiguration
        {
            private readonly JalvoroSettings settings;

            public Config(RemoteServiceTests t)
            {
                SetIniPath(t.ini + Path.DirectorySeparatorChar);
                SetDataPath(t.data + Path.DirectorySeparatorChar);
                SetIsPc(true);
                SetDeviceName("SERVER");
                DbParams.DbFile = t.db.Params.DbFile;
                DbParams.Username = BlobParams.Username = t.db.Params.Username;
                DbParams.Password = BlobParams.Password = t.db.Params.Password;
                BlobParams.DbFile = t.BlobFile;
                settings = JalvoroSettings.Load(Path.Combine(t.ini, "Jalvoro.xml"));
            }

            public DbParams BlobParams { get; } = new DbParams();
            public string PdfVorlagenPath => DataPath + "Vorlagen" + Path.DirectorySeparatorChar;
            public string WordVorlagen => DataPath + "Word" + Path.DirectorySeparatorChar;
            public string GetLicence(string modul) => Licence.LicenceServer.GetLicence(modul);
            public bool IsLicenced(string modul, bool showMessage, int anzahl = 1) => int.TryParse(GetLicence(modul), out int n) && n >= anzahl;
            protected override ISettings GetSettings() => settings;
        }

        private ControllerServer Start(ViewGeneratorBase vg = null)
        {
            ctrl = new ControllerServer(new Adapter(db, new Config(this)), vg ?? new SilentViewGenerator());
            var sh = (StatusEventHandler)ctrl.DataProvider.GetDataModul("StatusEventHandler");
            sh.StatusChanged += (s, e) => { lock (status) status.Add(e); };
            ctrl.RunApplication();
            return ctrl;
        }

        internal class Adapter : IDbPlattformAdapter
        {
            public Adapter(DbFixture db, Config config)
            {
                Configuration = config;
                DbConn = db.DbConn;
                DevInfo = new DevInfo(config, DbConn);
            }

            public IConfiguration Configuration { get; }
            public IDbConnectionModul DbConn { get; }
            public IDevInfo DevInfo { get; }
            public void Initialize() { }
        }

        private static void WaitFor(Func<bool> done, int seconds = 60)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
                Thread.Sleep(200);
            Assert.True(done());
        }

        private string[] Messages { get { lock (status) return status.Select(s => s.Message).Where(m => m != null).ToArray(); } }

        private void DeviceFile(string name, string text) => File.WriteAllText(Path.Combine(ftpDir, "LOG", name), text);

        private static string ChangeList(params RecordChange[] changes)
        {
            var list = new RecordList<RecordChange>();
            foreach (var change in changes)
                list.Add(change);
            using (var sw = new StringWriter())
            {
                new XmlSerializer(typeof(RecordList<RecordChange>)).Serialize(sw, list);
                return sw.ToString();
            }
        }

        [Fact]
        public void SyncPassAppliesTheDeviceChangesAndUploadsTheChangesForIt()
        {
            StartFtp();
            Exec("INSERT INTO ADRESSE (ID, STRASSE, ORT) VALUES (600, 'Bahnhofstrasse', 1)");
            DeviceFile("1_PDA1_20260101120000.xml", ChangeList(new RecordChange
            {
                Id = 100000001, Tabid = 2, Transid = 7, State = 11, Referenzid = 500,
                Data = "<ADRESSE>\n<property Name=\"ID\" Value=\"500\" />\n<property Name=\"STRASSE\" Value=\"Hauptplatz\" />\n<property Name=\"ORT\" Value=\"1\" />\n</ADRESSE>"
            }));
            DeviceFile("1_PDA1_20260101120001.acc", "Bogus:1\r\n");

            Start();

            WaitFor(() => "Hauptplatz".Equals(Scalar("SELECT STRASSE FROM ADRESSE WHERE ID=500")));
            WaitFor(() => Directory.GetFiles(Path.Combine(ftpDir, "LOG"), "0_PDA1_*.xml").Any(f => File.ReadAllText(f).Contains("Bahnhofstrasse")));
            // The device's files were taken from the server, the applied change left CHANGES.
            Assert.Empty(Directory.GetFiles(Path.Combine(ftpDir, "LOG"), "1_*"));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM CHANGES")));
            Assert.Contains("Unbekannter Befehl: Bogus:1", Messages);
        }
    }
}
