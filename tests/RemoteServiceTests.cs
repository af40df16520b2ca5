/*
 * Runs the remote sync service end to end in xUnit tests and also calls its parsing and
 * SQL-building classes directly. Each test instance gets a fresh main database from DbFixture,
 * creates a blob database with a shell script, registers the device PDA1 in ANWENDER and writes
 * the FTP settings into its ini folder. Tests that need a server start a local pyftpdlib process,
 * drop device files into its LOG folder and start a ControllerServer through Start. They then poll
 * the database, the FTP folder or the collected status messages with WaitFor until the background
 * sync pass has acted. Dispose stops the timer, waits for a running pass, kills the spawned
 * processes and restores the registry variable before the database goes.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using JALVORO.Config;
using JALVORO.Controller;
using JALVORO.Engine;
using JALVORO.Engine.SQLCommFolder;
using JALVORO;
using JALVORO.Engine.Helper;
using JALVORO.View;
using System.Windows.Forms;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.PdfEngine;
using WNClassLibrary;
using GoogleCalendar;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The remote sync service (ControllerServer, SyncService and its handlers) against a fresh
    /// main and blob database, a data folder and an FTP server on 127.0.0.1 whose LOG folder a
    /// device (PDA1, id range 1) is played in by files.
    /// </summary>
    public partial class RemoteServiceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test has its own database
        /// folder, and all other folders below are created inside db.Folder.
        /// </summary>
        private readonly DbFixture db = new DbFixture();
        /// <summary>
        /// Filled by the status event handler while the sync pass runs and read by Messages on the
        /// test thread, so both sides lock on the list itself.
        /// </summary>
        private readonly List<StatusChangedEventArgs> status = new List<StatusChangedEventArgs>();
        private readonly string ini, data, ftpDir;
        /// <summary>
        /// Taken once per instance so that the server started in StartFtp and the ftp.xml written
        /// in the constructor use the same port.
        /// </summary>
        private readonly int ftpPort = MailFixture.FreePort();
        /// <summary>
        /// Kept so Dispose can restore the variable after GoogleAccount has pointed it at a
        /// per-test registry folder; a null value given back to SetEnvironmentVariable removes the
        /// variable again.
        /// </summary>
        private readonly string registry = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        /// <summary>
        /// Null unless StartFtp ran; Dispose uses ?. so tests without a server skip the kill.
        /// </summary>
        private Process ftp;
        /// <summary>
        /// Set by Start and by Statements, and Dispose stops the sync service through it, so it
        /// holds the last controller the test created.
        /// </summary>
        private ControllerServer ctrl;

        /// <summary>
        /// Builds the folders the service expects and creates the blob database before any
        /// controller exists. It then inserts PDA1 with id range 1 and a LASTSYNC of now, and
        /// writes FTP parameters that point at ftpPort. No FTP server is started here, so each test
        /// decides whether the server is reachable.
        /// </summary>
        public RemoteServiceTests()
        {
            // Mono's WCF clients of the HDB tests switch the process to System.Web's configuration system, which has
            // none of the program's appSettings (gbak's folder, login, zip key): the client one is put back.
            var configSystem = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            // Only the web configuration system is replaced, and any other system is left as it
            // is; the non-public ClientConfigurationSystem constructor is reached through
            // Activator with nonPublic set to true.
            if (configSystem?.GetValue(null)?.GetType().Name == "HttpConfigurationSystem")
                configSystem.SetValue(null, Activator.CreateInstance(typeof(System.Configuration.ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
            ini = Path.Combine(db.Folder, "ini");
            data = Path.Combine(db.Folder, "data");
            ftpDir = Path.Combine(db.Folder, "ftp");
            // LOG and TMP exist both on the data side and on the FTP side, and Vorlagen and Word
            // are the template folders that the Config properties point at.
            foreach (var dir in new[] { ini, Path.Combine(data, "LOG"), Path.Combine(data, "TMP"), Path.Combine(data, "Vorlagen"), Path.Combine(data, "Word"), Path.Combine(data, "DAT"), Path.Combine(ftpDir, "LOG"), Path.Combine(ftpDir, "TMP") })
                Directory.CreateDirectory(dir);
            // Runs the repository's create.sh with the blob file path and blob.sql; WaitForExit
            // makes the blob database exist before Config and the service refer to it.
            var p = Process.Start(new ProcessStartInfo("bash", $"\"{Path.Combine(Root, "db", "create.sh")}\" \"{BlobFile}\" \"{Path.Combine(Root, "db", "blob.sql")}\"") { UseShellExecute = false });
            p.WaitForExit();
            // TYP '5' and a LASTSYNC of now are the starting point; the suspension test ages
            // LASTSYNC and then expects TYP to read '7'.
            Exec("INSERT INTO ANWENDER (NAME, AKTIV, IDRANGE, AKT_G, TYP, JAHR, ID, LASTSYNC) VALUES ('PDA1', 'J', 1, 0, '5', @p0, 2, CURRENT_TIMESTAMP)", (short)DateTime.Today.Year);
            // The login matches the single account that StartFtp gives pyftpdlib, and the port is
            // this instance's free port, so the service only reaches this test's server.
            File.WriteAllText(Path.Combine(ini, "ftp.xml"), $"<FtpParams><Username>beldadex</Username><Password>beldadex</Password><FtpServer>ftp://127.0.0.1</FtpServer><FtpRootDir></FtpRootDir><Port>{ftpPort}</Port></FtpParams>");
        }

        /// <summary>
        /// The order matters. The timer goes first so no new pass starts, then the service is
        /// stopped and a running pass is awaited before its FTP server disappears. The database is
        /// dropped only after the spawned processes are killed.
        /// </summary>
        public void Dispose()
        {
            ctrl?.SyncService?.StartStopTimer(false);
            ctrl?.SyncService?.Stop();
            // The FTP server stays until a running sync pass has ended: the pass holds the service channel's lock.
            var sync = ctrl?.SyncService == null ? null : typeof(SyncService).GetProperty("Sync", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ctrl.SyncService);
            // Taking the monitor and releasing it at once waits up to 60 seconds for a pass that
            // holds it; if the wait times out, the teardown goes on anyway.
            if (sync != null && Monitor.TryEnter(sync, 60000))
                Monitor.Exit(sync);
            // Kill can throw when the process has already ended, and the error is swallowed so the
            // rest of the teardown still runs.
            try { ftp?.Kill(); } catch { }
            // Calendar sync programs started by the Google tests are separate processes, so they
            // are found by their command line and killed here.
            foreach (var p in Running("SyncToGoogle.exe"))
                try { p.Kill(); } catch { }
            // Undoes GoogleAccount's change, so later tests in the same process do not read this
            // test's registry folder.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            db.Dispose();
        }

        /// <summary>
        /// Walks up from the test binaries' folder until a folder holding db/create.sh is found.
        /// TrimEnd is needed because GetDirectoryName of a path that ends in a separator returns
        /// that same folder, and the loop would then not climb.
        /// </summary>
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

        /// <summary>
        /// Lies in the fixture folder, so it is removed together with the main database.
        /// </summary>
        private string BlobFile => Path.Combine(db.Folder, "blob.fdb");

        private void Exec(string sql, params object[] values)
        {
            var cmd = new SqlCommand(sql);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.Add(new SqlParameterData("@p" + i, DbType.Object, values[i]));
            Assert.True(db.DbConn.QuickExecuteCommand(cmd));
        }

        private object Scalar(string sql) => db.DbConn.ExecuteScalar(sql);

        /// <summary>
        /// pyftpdlib serves ftpDir with write permission (-w) on the loopback interface for the
        /// single account from ftp.xml; the process is kept in ftp for Dispose.
        /// </summary>
        private void StartFtp() => ftp = MailFixture.StartServer(ftpPort, $"-m pyftpdlib -i 127.0.0.1 -p {ftpPort} -w -d {ftpDir} -u beldadex -P beldadex");

        /// <summary>The configuration of the service: this folder, the refusing licence source.</summary>
        internal class Config : DbConfiguration, IBeldadexConfiguration, IPdfConfiguration
        {
            /// <summary>
            /// Loaded in the constructor after the ini path is known, and GetSettings hands out
            /// this same instance.
            /// </summary>
            private readonly JalvoroSettings settings;

            /// <summary>
            /// Both paths get a trailing separator because the path properties below append folder
            /// names straight to DataPath. The main and blob databases share the fixture's login,
            /// and only the file differs.
            /// </summary>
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
            /// <summary>
            /// Resolves to data/Vorlagen/, the folder where the PDF_COPY_VORLAGE test expects the
            /// copied template.
            /// </summary>
            public string PdfVorlagenPath => DataPath + "Vorlagen" + Path.DirectorySeparatorChar;
            public string WordVorlagen => DataPath + "Word" + Path.DirectorySeparatorChar;
            public string PdfDaten => DataPath + "PDFDaten" + Path.DirectorySeparatorChar;
            public string PdfProtokolle => DataPath + "Protokolle" + Path.DirectorySeparatorChar;
            public string PdfErr => DataPath + "PDFErr" + Path.DirectorySeparatorChar;
            public short VerhaltenPflichtfelder => 1;
            public string GetLicence(string modul) => Licence.LicenceServer.GetLicence(modul);
            /// <summary>
            /// A module counts as licensed only when the licence server's answer parses as an
            /// integer of at least anzahl. An answer of "3" with anzahl 1 gives true, while a
            /// non-numeric answer gives false, which the demo window test relies on.
            /// </summary>
            public bool IsLicenced(string modul, bool showMessage, int anzahl = 1) => int.TryParse(GetLicence(modul), out int n) && n >= anzahl;
            protected override ISettings GetSettings() => settings;
        }

        private ControllerServer Start(ViewGeneratorBase vg = null)
        {
            // Builds the controller on this test's database and configuration, with a default view
            // generator that opens no window, and stores it in ctrl for Dispose.
            ctrl = new ControllerServer(new Adapter(db, new Config(this)), vg ?? new SilentViewGenerator());
            var sh = (StatusEventHandler)ctrl.DataProvider.GetDataModul("StatusEventHandler");
            // Hooked before RunApplication so that messages from the first sync pass are caught as
            // well.
            sh.StatusChanged += (s, e) => { lock (status) status.Add(e); };
            ctrl.RunApplication();
            return ctrl;
        }

        /// <summary>
        /// Hands the service the fixture's connection instead of opening one from the
        /// configuration, so Initialize has nothing to do.
        /// </summary>
        internal class Adapter : IDbPlattformAdapter
        {
            public Adapter(DbFixture db, Config config)
            {
                Configuration = config;
                DbConn = db.DbConn;
                // DevInfo is built from the test configuration and that same connection, so the
                // device data read by the service comes from the fixture database.
                DevInfo = new DevInfo(config, DbConn);
            }

            public IConfiguration Configuration { get; }
            public IDbConnectionModul DbConn { get; }
            public IDevInfo DevInfo { get; }
            public void Initialize() { }
        }

        /// <summary>
        /// Polls every 200 ms until done returns true or the time is up, then asserts once more, so
        /// a condition met at the last moment still passes. With the default 60 seconds, about 300
        /// polls run before the test fails.
        /// </summary>
        private static void WaitFor(Func<bool> done, int seconds = 60)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
                Thread.Sleep(200);
            Assert.True(done());
        }

        /// <summary>
        /// Copies the messages under the lock so callers can enumerate them while the service keeps
        /// adding, and drops entries without a message.
        /// </summary>
        private string[] Messages { get { lock (status) return status.Select(s => s.Message).Where(m => m != null).ToArray(); } }

        /// <summary>
        /// Writes into the FTP LOG folder, where the service picks up device uploads; device files
        /// start with 1_ and server files with 0_.
        /// </summary>
        private void DeviceFile(string name, string text) => File.WriteAllText(Path.Combine(ftpDir, "LOG", name), text);

        /// <summary>
        /// Serializes the changes into the XML list form that a device uploads, so the service
        /// reads them through its normal path; the argument order becomes the list order.
        /// </summary>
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
            // A server-side address that the device does not have, so it must appear in the file
            // uploaded for PDA1.
            Exec("INSERT INTO ADRESSE (ID, STRASSE, ORT) VALUES (600, 'Bahnhofstrasse', 1)");
            // A state 11 change of table 2 for address 500, with the record carried as property
            // elements in Data.
            DeviceFile("1_PDA1_20260101120000.xml", ChangeList(new RecordChange
            {
                Id = 100000001, Tabid = 2, Transid = 7, State = 11, Referenzid = 500,
                Data = "<ADRESSE>\n<property Name=\"ID\" Value=\"500\" />\n<property Name=\"STRASSE\" Value=\"Hauptplatz\" />\n<property Name=\"ORT\" Value=\"1\" />\n</ADRESSE>"
            }));
            // A command file with an unknown command, which the pass is expected to report as a
            // status message.
            DeviceFile("1_PDA1_20260101120001.acc", "Bogus:1\r\n");

            Start();

            // The device's street replaces nothing on the server, because address 500 only exists
            // once the change is applied.
            WaitFor(() => "Hauptplatz".Equals(Scalar("SELECT STRASSE FROM ADRESSE WHERE ID=500")));
            // The service writes its upload for the device with the 0_ prefix, and one such file
            // must carry the server's address 600.
            WaitFor(() => Directory.GetFiles(Path.Combine(ftpDir, "LOG"), "0_PDA1_*.xml").Any(f => File.ReadAllText(f).Contains("Bahnhofstrasse")));
            // The device's files were taken from the server, the applied change left CHANGES.
            Assert.Empty(Directory.GetFiles(Path.Combine(ftpDir, "LOG"), "1_*"));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM CHANGES")));
            Assert.Contains("Unbekannter Befehl: Bogus:1", Messages);
        }

        /// <summary>A change of PDA1 (transaction 7); its commander is chosen by the record's root element.</summary>
        private static RecordChange DeviceChange(int id, short tabid, short state, int key, string table, params string[] properties) => new RecordChange
        {
            Id = id, Tabid = tabid, Transid = 7, State = state, Referenzid = key,
            Data = "<" + table + ">\n" + string.Concat(properties.Select(p => "<property Name=\"" + p.Split('=')[0] + "\" Value=\"" + p.Split('=')[1] + "\" />\n")) + "</" + table + ">"
        };

        [Fact]
        public void DeviceServiceLineLandsInTheSweepBookWithItsAppointment()
        {
            StartFtp();
            // Fields shared by both changes. Only TARIF differs, so a final value of T2 shows that
            // the state 12 change was applied after the state 11 one.
            string[] line = { "KBID=100000005", "OBJEKT=O1", "JAHR=2026", "KEHRUNGPLAN=  X", "BEZEICHNUNG=Fang", "MITARBEITER=A", "MONAT=3", "TERMINID=200" };
            // Both changes use the same key 100000005 and table 202, first with state 11 and then
            // with state 12.
            DeviceFile("1_PDA1_20260101120000.xml", ChangeList(DeviceChange(100000011, 202, 11, 100000005, "LEISTUNG", line.Concat(new[] { "TARIF=T1" }).ToArray()),
                DeviceChange(100000012, 202, 12, 100000005, "LEISTUNG", line.Concat(new[] { "TARIF=T2" }).ToArray())));
            Start();
            // INSERT_TELEISTUNG (DB_VERSION 3.00.02, TERMINID and MONAT given), then CHANGE_LEISTUNG.
            WaitFor(() => "T2".Equals(Scalar("SELECT TARIF FROM KEHRBUCH WHERE KBID=100000005")));
            // Trailing blanks are trimmed before the comparison; the expected value puts A at the
            // third character, matching MONAT 3 and the X in KEHRUNGPLAN.
            Assert.Equal("  A", Scalar("SELECT TRIM(TRAILING FROM MITARBEITER) FROM KEHRBUCH WHERE KBID=100000005"));
            Assert.Equal("O1 Fang", Scalar("SELECT OBJEKT || ' ' || BEZEICHNUNG FROM PLANLEISTUNG P JOIN KEHRBUCH K ON K.PLANLEISTUNG=P.ID WHERE K.KBID=100000005"));
            // TERMINID 200 and MONAT 3 come straight from the line's fields.
            Assert.Equal("200/3", Scalar("SELECT TERMINID || '/' || MONAT FROM KEHRBUCH_TERMIN WHERE KBID=100000005"));
            // An applied change leaves no entry in CHANGES.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM CHANGES")));
        }

        [Fact]
        public void DeviceSweepsAreEnteredInTheSweepBook()
        {
            StartFtp();
            // A new line swept in March (INSERT_KEHRLEISTUNG), then a done sweeping appointment in May
            // with the line (JSON record 600: TERMINERLEDIGT and KEHRUNG_EINTRAGEN2).
            var sweep = DeviceChange(100000021, 202, 11, 100000006, "KEHRUNG", "KBID=100000006", "OBJEKT=O1", "JAHR=2026", "KEHRUNGPLAN=  X X",
                "TERMINID=200", "DATUM=02.03.2026 09:00:00", "MITARBEITER=A", "MONAT=3", "KEHRSYMBOL=K");
            // Table 600 carries its record as JSON rather than as property XML, with the linked
            // sweep line nested in DataLeistungen.
            var done = new RecordChange
            {
                Id = 100000022, Tabid = 600, Transid = 8, State = 11, Referenzid = 300,
                Data = "{\"Id\":300,\"Objekt\":\"O1\",\"Datum\":\"2026-05-04T10:00:00\",\"Jahr\":2026,\"Mitarbeiter\":\"B\",\"Termintyp\":1,\"Monat\":5," +
                    "\"DataLeistungen\":[{\"Kbid\":100000006,\"Objekt\":\"O1\",\"Jahr\":2026,\"Kehrungplan\":\"  X X\",\"Kehrung\":\"  K K\",\"Mitarbeiter\":\"  A\",\"Aktiviert\":true}]}"
            };
            DeviceFile("1_PDA1_20260101120000.xml", ChangeList(sweep, done));
            Start();
            // Month 3 takes A from the sweep and month 5 takes B from the done appointment, which
            // gives "  A B" once the trailing blanks are trimmed.
            WaitFor(() => "  A B".Equals(Scalar("SELECT TRIM(TRAILING FROM MITARBEITER) FROM KEHRBUCH WHERE KBID=100000006")));
            Assert.Equal("  K K", Scalar("SELECT TRIM(TRAILING FROM KEHRUNG) FROM KEHRBUCH WHERE KBID=100000006"));
            // LIST joins the links ordered by TERMINID: 200 with month 3 from the sweep, then 300
            // with month 5 from the done appointment.
            Assert.Equal("200/3 300/5", Scalar("SELECT LIST(TERMINID || '/' || MONAT, ' ') FROM (SELECT * FROM KEHRBUCH_TERMIN WHERE KBID=100000006 ORDER BY TERMINID)"));
            // The last sweep date of the plan line takes the done appointment's date.
            Assert.Equal(new DateTime(2026, 5, 4, 10, 0, 0), Scalar("SELECT LETZTEKEHRUNG FROM PLANLEISTUNG WHERE ID=100000006"));
            Assert.Equal("O1", Scalar("SELECT OBJEKT FROM TERMINERLEDIGT WHERE ID=300"));
        }

        [Fact]
        public void DeviceDayListEntryIsWrittenAsAppointment()
        {
            StartFtp();
            // Table 73 with the root element TAGESLISTE and key 400, which becomes the TERMIN id.
            DeviceFile("1_PDA1_20260101120000.xml", ChangeList(DeviceChange(100000031, 73, 11, 400, "TAGESLISTE",
                "REFERENZID=7", "DATUM=02.03.2026 08:00:00", "OBJEKT=O1", "MITARBEITER=A", "MONAT=3", "BEZEICHNUNG=Kehrung", "TEXT=Hund", "ZEIT=60", "JAHR=2026")));
            Start();
            // INSERTUPDATE_PLANTERMIN: the server has no table TAGESLISTE.
            WaitFor(() => "Kehrung".Equals(Scalar("SELECT BEZEICHNUNG FROM TERMIN WHERE ID=400")));
            // REFERENZID, OBJEKT, MITARBEITER and the TEXT blob, cast to varchar, are checked as
            // one string.
            Assert.Equal("7 O1 A Hund", Scalar("SELECT REFERENZID || ' ' || OBJEKT || ' ' || MITARBEITER || ' ' || CAST(TEXT AS varchar(20)) FROM TERMIN WHERE ID=400"));
        }
    
        /// <summary>
        /// Builds the address change used by the commander tests. The change id decides which id
        /// range the change counts as, and ErrorMess and Cnt feed the retry handling.
        /// </summary>
        private static RecordChange Adresse(short state, string strasse = "Hauptplatz", string errorMess = null, short cnt = 0, int id = 100000001)
        {
            return new RecordChange
            {
                Id = id, Tabid = 2, Transid = 7, State = state, Referenzid = 500, ErrorMess = errorMess, Cnt = cnt,
                Data = "<ADRESSE>\n<property Name=\"ID\" Value=\"500\" />\n<property Name=\"STRASSE\" Value=\"" + strasse + "\" />\n<property Name=\"ORT\" Value=\"1\" />\n</ADRESSE>"
            };
        }

        /// <summary>The statements of a change of table 2 (ADRESSE, TABOPTIONS A) on the server.</summary>
        private string[] Statements(RecordChange change)
        {
            // Builds a controller without running it, only to reach the schema and DevInfo. It
            // also sets ctrl, so Dispose meets a controller whose sync service may be null, which
            // the ?. calls allow.
            ctrl = new ControllerServer(new Adapter(db, new Config(this)), new SilentViewGenerator());
            var schema = (DbSchema)ctrl.DataProvider.GetDataModul("DBSchema");
            // Carriage returns and outer blanks are removed, so the expected strings can use \n
            // alone.
            return SQLCommander.NewInstance(change, ctrl.DevInfo, 0, schema).SqlCommands.Select(c => c.Sql.Replace("\r", "").Trim()).ToArray();
        }

        [Fact]
        public void SqlCommanderMakesOneStatementPerStateOfTheTablesColumns()
        {
            // State 21 gives UPDATE OR INSERT over all three columns, with every value quoted as a
            // string.
            Assert.Equal(new[] { "UPDATE OR INSERT INTO ADRESSE (ID, STRASSE, ORT)\nVALUES ('500', 'Hauptplatz', '1')" }, Statements(Adresse(21)));
            // State 22 gives an UPDATE keyed by ID, and the quote in O'Brien is doubled to
            // O''Brien.
            Assert.Equal(new[] { "UPDATE ADRESSE SET STRASSE='O''Brien', ORT='1'\nWHERE ID = 500" }, Statements(Adresse(22, "O'Brien")));
            // A delete of a desktop user (id range 0) is carried out; one of the mobile device is refused.
            Assert.Equal(new[] { "DELETE FROM ADRESSE\nWHERE ID = 500" }, Statements(Adresse(24, id: 5)));
            // The same delete with the default id 100000001 gives no statement at all.
            Assert.Empty(Statements(Adresse(24)));
        }

        [Fact]
        public void RepeatedKeyErrorsTurnTheChangeIntoAnUpdateOrDropTheForeignKeyField()
        {
            // Up to four failures the insert stays as it is.
            Assert.StartsWith("UPDATE OR INSERT INTO", Statements(Adresse(21, errorMess: "violation of PRIMARY or UNIQUE KEY constraint", cnt: 4))[0]);
            // At count 5 the same key error turns the insert into an UPDATE.
            Assert.StartsWith("UPDATE ADRESSE SET", Statements(Adresse(21, errorMess: "violation of PRIMARY or UNIQUE KEY constraint", cnt: 5))[0]);
            // A foreign key error at count 5 instead drops the column named in the message (ORT)
            // and keeps the insert.
            Assert.Equal(new[] { "UPDATE OR INSERT INTO ADRESSE (ID, STRASSE)\nVALUES ('500', 'Hauptplatz')" },
                Statements(Adresse(21, errorMess: "violation of FOREIGN KEY constraint \"FK_ORT\" on table \"ADRESSE\"\nForeign key reference target does not exist\nProblematic key value is (\"ORT\" = 1)", cnt: 5)));
        }

        [Fact]
        public void SyntaxChangerAdaptsDeviceStatementsForFirebird()
        {
            // For false, OR IGNORE is removed and double quotes become single quotes, and
            // IgnoreError is set so that a duplicate is not treated as a failure.
            var cmd = SqlSyntaxChanger.ChangeSyntax("INSERT OR IGNORE INTO MANGEL (ID, TEXT) VALUES (1, \"x\")", false);
            Assert.StartsWith("INSERT ", cmd.Sql);
            Assert.DoesNotContain("OR IGNORE", cmd.Sql);
            Assert.EndsWith("INTO MANGEL (ID, TEXT) VALUES (1, 'x')", cmd.Sql);
            Assert.True(cmd.IgnoreError);
            // With true the statement is returned unchanged and IgnoreError stays false.
            var mobile = SqlSyntaxChanger.ChangeSyntax("INSERT OR IGNORE INTO MANGEL (ID) VALUES (1)", true);
            Assert.Equal("INSERT OR IGNORE INTO MANGEL (ID) VALUES (1)", mobile.Sql);
            Assert.False(mobile.IgnoreError);
        }

        [Fact]
        public void XmlDataParserReadsThePropertiesAndRefusesBrokenXml()
        {
            // The names strasse and STRASSE end up as one entry, STRASSE=B, while the ORT pair
            // marked [REMOVE] in the given list keeps ORT out of Valuelist.
            var parser = new XmlDataParser(null, "<ADRESSE><property Name=\"strasse\" Value=\"A\" /><property Name=\"ORT\" Value=\"1\" /><property Name=\"STRASSE\" Value=\"B\" /></ADRESSE>",
                new List<DataPair> { new DataPair { Name = "ORT", Value = "[REMOVE]" } });
            Assert.True(parser.XmlOk);
            Assert.Equal("ADRESSE", parser.TableName);
            Assert.Equal(new[] { "STRASSE=B" }, parser.Valuelist.Select(p => p.Name + "=" + p.Value));
            // An unclosed element makes XmlOk false and leaves Valuelist empty rather than
            // throwing.
            var broken = new XmlDataParser(null, "<ADRESSE><property Name=\"ID\" Value=\"1\" >");
            Assert.False(broken.XmlOk);
            Assert.Empty(broken.Valuelist);
        }

        [Fact]
        public void LogFileNamesCarryTheSideAndTheDevice()
        {
            // The name is 0_ for files the server writes and 1_ for the device's, followed by the
            // device name and 14 digits.
            Assert.Matches("^0_PDA1_[0-9]{14}$", DataExchange.CreateLogfileName(true, "PDA1"));
            Assert.Matches("^1_PDA1_[0-9]{14}$", DataExchange.CreateLogfileName(false, "PDA1"));
            // The device name is read back from between the first and second underscore of a full
            // file name with its extension.
            Assert.Equal("PDA1", DataExchange.GetClientName("1_PDA1_20260101120000.xml"));
        }

        [Fact]
        public void UnreachableFtpServerIsReportedAndTheDeviceFilesWait()
        {
            // Gives the pass something to upload, so the pass reaches its transfer step.
            Exec("INSERT INTO ADRESSE (ID, STRASSE, ORT) VALUES (600, 'Bahnhofstrasse', 1)");
            Start();
            // StartFtp was not called, so nothing listens on the port in ftp.xml.
            WaitFor(() => Messages.Any(m => m.Contains("Keine Verbindung zum FTP-Server")));
            // The upload for the device stays in the local LOG folder to be sent by a later pass.
            WaitFor(() => Directory.GetFiles(Path.Combine(data, "LOG"), "0_PDA1_*.xml").Any());
        }

        [Fact]
        public void DeviceUnusedForThreeWeeksIsSuspendedAndItsServerFilesRemoved()
        {
            StartFtp();
            // 22 days back, just over the three weeks named in the test.
            Exec("UPDATE ANWENDER SET LASTSYNC=@p0 WHERE NAME='PDA1'", DateTime.Today.AddDays(-22));
            // A server file already waiting for the device; it must be removed once the device is
            // suspended.
            DeviceFile("0_PDA1_20260101120000.xml", "<old />");
            Start();
            // TYP is expected to change from '5' to '7'.
            WaitFor(() => "7".Equals(Scalar("SELECT TYP FROM ANWENDER WHERE NAME='PDA1'")));
            WaitFor(() => File.Exists(Path.Combine(ftpDir, "LOG", "0_PDA1_SetSuspended.acc")));
            Assert.False(File.Exists(Path.Combine(ftpDir, "LOG", "0_PDA1_20260101120000.xml")));
        }

        /// <summary>Opens the main window and keeps its status texts.</summary>
        private class WindowViewGenerator : ViewGeneratorServiceWn
        {
            public string[] StatusTexts { get; private set; }

            /// <summary>
            /// Shows the form only long enough to read the texts of the status strip items, then
            /// hides and disposes it; RunApplication returns, so Start does not block on a window.
            /// </summary>
            public override void RunApplication(object dm)
            {
                using (var form = new FormRemoteService(Ctrl, dm))
                {
                    form.Show();
                    StatusTexts = form.Controls.OfType<StatusStrip>().SelectMany(p => p.Items.Cast<ToolStripItem>()).Select(i => i.Text).ToArray();
                    form.Hide();
                }
            }
        }

        [Fact]
        public void WindowShowsDemoWhileTheLicenceIsRefused()
        {
            // Config's licence check refuses, so the window is expected to show the demo status
            // text.
            var vg = new WindowViewGenerator();
            Start(vg);
            Assert.Contains("Version 3.3.5 DEMO ", vg.StatusTexts);
        }

        [Fact]
        public void MenuStopsAndStartsTheSyncAndTheSettingsAreStoredAndUsed()
        {
            StartFtp();
            Start();
            // menuBtnCancel1 stops the sync, which the private field stopped is read by reflection
            // to confirm.
            Assert.True(ctrl.HandleAction(ActionId.MENUITEMCLICK, "menuBtnCancel1"));
            var stopped = typeof(JALVORO.Engine.SyncService).GetField("stopped", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Assert.True((bool)stopped.GetValue(ctrl.SyncService));
            var notes = new List<object>();
            // Only notifications with ChangeId 361 are collected; starting the sync is expected to
            // send two texts in this order.
            ctrl.OnNotifyChange += (s, e) => { if (e.ChangeId == 361) lock (notes) notes.Add(e.Parameter); };
            Assert.True(ctrl.HandleAction(ActionId.MENUITEMCLICK, "menSyncStarten"));
            Assert.False((bool)stopped.GetValue(ctrl.SyncService));
            Assert.Equal(new object[] { "Sync gestartet", "Sync ruhend" }, notes);

            // The settings dialog: the slider at 0 is a pass every 10 seconds, stored on close.
            var form = new FormJalvoroSettings(ctrl);
            form.Show();
            // The topmost track bar is taken as the interval slider and set to 0, which is stored
            // on close.
            form.Controls.OfType<TrackBar>().OrderBy(t => t.Top).First().Value = 0;
            form.Close();
            Assert.Contains("<MobileTimeIntervall>10000</MobileTimeIntervall>", File.ReadAllText(Path.Combine(ini, "Jalvoro.xml")));
            // ReloadSettings reads the stored settings again, and the private syncIntervall must
            // then be the 10000 ms written to the file.
            ctrl.SyncService.ReloadSettings();
            var intervall = typeof(JALVORO.Engine.SyncService).GetField("syncIntervall", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Assert.Equal(10000, intervall.GetValue(ctrl.SyncService));
        }

        [Fact]
        public void PcActionsCopyATemplateAndLoadTheStoredHistory()
        {
            Start();
            string source = Path.Combine(db.Folder, "Befund.pdf");
            File.WriteAllText(source, "%PDF-1.4");
            // The template is copied by file name into data/Vorlagen.
            Assert.True(ctrl.HandleAction(ActionId.PDF_COPY_VORLAGE, source));
            Assert.True(File.Exists(Path.Combine(data, "Vorlagen", "Befund.pdf")));

            // Stopping and "Tag speichern" store the activity log in the blob database; a day's history reads it back.
            var blob = new DbConnectionModulFirebird(new DbParams { DbFile = BlobFile, Username = db.Params.Username, Password = db.Params.Password });
            // Waits for at least one status entry before stopping, so there is a log to store.
            WaitFor(() => Messages.Any());
            // Stopping stores the log, which gives one row in XMLLOG.
            Assert.True(ctrl.HandleAction(ActionId.STOP_TIMER, null));
            Assert.Equal(1, Convert.ToInt32(blob.ExecuteScalar("SELECT COUNT(*) FROM XMLLOG")));
            // The message count is taken before restarting, so the wait below only ends on entries
            // from the new run.
            int count = Messages.Length;
            Assert.True(ctrl.HandleAction(ActionId.MENUITEMCLICK, "menSyncStarten"));
            WaitFor(() => Messages.Length > count);
            // "Tag speichern" stores a second log row.
            Assert.True(ctrl.HandleAction(ActionId.MENUITEMCLICK, "tagSpeichernToolStripMenuItem"));
            Assert.Equal(2, Convert.ToInt32(blob.ExecuteScalar("SELECT COUNT(*) FROM XMLLOG")));
            var logging = (ModulStatusLog)ctrl.DataProvider.GetDataModul("StatusEntryLogger");
            int stored = logging.Entries.Count;
            var notes = new List<int>();
            ctrl.OnNotifyChange += (s, e) => notes.Add(e.ChangeId);
            // Asks for today's history, with both dates set to today. Afterwards all entries are
            // expected to be marked stored and change id 208 to be among the notifications.
            Assert.True(ctrl.HandleAction(ActionId.DLG_FORMULAR_SERVERCOMMAND, new TwoDates { FirstDate = DateTime.Today, SecondDate = DateTime.Today }));
            Assert.True(logging.Entries.Count >= stored && logging.Entries.All(e => e.Stored));
            Assert.Contains(208, notes);
        }
    
        /// <summary>The main window's view generator without the window: it starts the programs beside the tests.</summary>
        private class StartingViewGenerator : ViewGeneratorServiceWn
        {
            /// <summary>
            /// Opens no window, so RunApplication returns at once while the controller keeps the
            /// service running.
            /// </summary>
            public override void RunApplication(object dm) { }
        }

        /// <summary>
        /// What the calendar sync started beside the tests reads: the registry key Standard (MONO_REGISTRY_PATH,
        /// which the started programs inherit) naming this ini folder, Beldadex.ini with the database and the
        /// data folder, the stand-in's account (signed in) whose calendar is paired with staff member A, and
        /// A's appointment in three days.
        /// </summary>
        private CalendarService GoogleAccount()
        {
            // Mono's file registry keeps each key as a folder holding values.xml; this folder
            // chain under the registry root set below forms the key that the started programs
            // read.
            string key = Path.Combine(db.Folder, "registry", "LocalMachine", "software", "beldadex", "config", "standard");
            Directory.CreateDirectory(key);
            File.WriteAllText(Path.Combine(key, "values.xml"), $"<values>\n<value name=\"IniPath\"\ntype=\"string\">{ini}/</value>\n</values>\n");
            // The ini file gives the started programs the fixture's database file, its login and
            // the data folder.
            File.WriteAllText(Path.Combine(ini, "Beldadex.ini"), $"[Datenbank]\nSERVER=localhost\nDATENBANK={db.Params.DbFile}\nBENUTZER=SYSDBA\nPASSWORT={db.Params.Password}\nDATENPFAD={data}\n");
            // Set in this process so that programs started later inherit it; Dispose restores the
            // old value.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(db.Folder, "registry"));
            // The account settings are kept in the data folder, and the account is signed in
            // before a calendar is created for staff member A.
            var google = new CalendarService(Path.Combine(data, "GoogleCalendar.xml"));
            google.SignIn();
            Exec("INSERT INTO PERSON (ID, VORNAME, NAME1) VALUES (1, 'Karl', 'Kehrer')");
            Exec("INSERT INTO MITARBEITER (BEZEICHNUNG, PERSON) VALUES ('A', 1)");
            // The GOOGLENAME column holds the new calendar's id, which pairs staff member A with
            // that calendar.
            Exec("INSERT INTO GOOGLECALENDAR (ID, MITARBEITER, GOOGLENAME) VALUES (1, 'A', @p0)", google.InsertCalendar("Kalender Karl").Id);
            // Three days ahead at 9:00, with JAHR taken from that date rather than from today, so
            // the row is right when the three days cross a year end.
            var datum = DateTime.Today.AddDays(3).AddHours(9);
            Exec("INSERT INTO TERMIN (ID, MITARBEITER, DATUM, BEZEICHNUNG, ZEIT, JAHR) VALUES (100, 'A', @p0, 'Kehrung', 60, @p1)", datum, (short)datum.Year);
            return google;
        }

        /// <summary>The calendar sync has run: the pair's LASTSYNC is set and the appointment is in the calendar.</summary>
        private void WaitForCalendarSync(CalendarService google)
        {
            // LASTSYNC turning into a DateTime marks the pass as finished; the wait is 120 seconds
            // because the sync runs as a separate program.
            WaitFor(() => Scalar("SELECT LASTSYNC FROM GOOGLECALENDAR WHERE ID=1") is DateTime, 120);
            // The calendar must hold exactly the one appointment inserted by GoogleAccount.
            Assert.Equal(new[] { "Kehrung" }, google.ListEvents("c1", DateTime.MinValue, DateTime.MinValue).Select(e => e.Summary));
        }

        /// <summary>The programs running from the tests' folder under that name (Mono runs them as mono-sgen).</summary>
        private static Process[] Running(string exe)
        {
            // Programs run under Mono appear as mono or mono-sgen, so the full exe path is looked
            // for among the NUL-separated arguments in /proc/<pid>/cmdline. A process that ends
            // while it is being read raises an IOException and is skipped.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
            return Process.GetProcessesByName("mono-sgen").Concat(Process.GetProcessesByName("mono")).Where(p =>
            {
                try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0').Contains(path); }
                catch (IOException) { return false; }
            }).ToArray();
        }

        [Fact]
        public void GoogleSyncFromTheMenuRunsTheCalendarSync()
        {
            var google = GoogleAccount();
            Start(new StartingViewGenerator());
            // The menu command starts the calendar sync directly, without waiting for the timer.
            Assert.True(ctrl.HandleAction(ControllerService.UserCommand.CMD_GoogleSyncStart, null));
            WaitForCalendarSync(google);
        }

        [Fact]
        public void SyncTimerRunsTheCalendarSyncEveryGoogleTimeIntervallPasses()
        {
            var google = GoogleAccount();
            // The intervals are written before Start so the controller loads them, with a
            // two-second mobile interval for the passes.
            File.WriteAllText(Path.Combine(ini, "Jalvoro.xml"), "<JalvoroSettings><MobileTimeIntervall>2000</MobileTimeIntervall><GoogleTimeIntervall>1</GoogleTimeIntervall></JalvoroSettings>");
            Start(new StartingViewGenerator());
            // Re-reads the settings file into the service, so the intervals written above are used
            // for the timer started next.
            ctrl.SyncService.ReloadSettings();
            // The timer is what has to trigger the calendar sync here, because no Google command
            // is sent.
            Assert.True(ctrl.HandleAction(ActionId.MENUITEMCLICK, "menSyncStarten"));
            WaitForCalendarSync(google);
        }

        [Fact]
        public void GoogleSettingsOpenTheCalendarSyncWindowOnce()
        {
            GoogleAccount();
            Start(new StartingViewGenerator());
            Assert.True(ctrl.HandleAction(ControllerService.UserCommand.CMD_GoogleSettings, null));
            WaitFor(() => Running("SyncToGoogle.exe").Length == 1);
            // The running program is found by its command line, not its process name (mono-sgen).
            Assert.True(ctrl.HandleAction(ControllerService.UserCommand.CMD_GoogleSettings, null));
            // A program just started shows its command line once it has replaced the forked copy.
            Thread.Sleep(1000);
            var running = Running("SyncToGoogle.exe");
            Assert.Single(running);
            // The running instance must be the settings one, started without the DoSync argument.
            Assert.DoesNotContain("DoSync", File.ReadAllText("/proc/" + running[0].Id + "/cmdline"));
        }

        /// <summary>
        /// PDA2 with id range 2 and ANWENDER ID 3, otherwise set up like PDA1, so that commands
        /// meant for each device have two targets.
        /// </summary>
        private void SecondDevice() =>
            Exec("INSERT INTO ANWENDER (NAME, AKTIV, IDRANGE, AKT_G, TYP, JAHR, ID, LASTSYNC) VALUES ('PDA2', 'J', 2, 0, '5', @p0, 3, CURRENT_TIMESTAMP)", (short)DateTime.Today.Year);

        /// <summary>
        /// The texts of a device's files on the FTP server, a zip's (files over 5000 bytes go zipped)
        /// unpacked; a pass is started meanwhile.
        /// </summary>
        private string[] OnFtp(string device)
        {
            // Collects the text of each server file for the device in the FTP LOG folder; zipped
            // files are opened with the transfer's zip password and each entry is read as text.
            var texts = new List<string>();
            // A pass replaces some files meanwhile (GetSettings.acc).
            foreach (var f in Synced("0_" + device + "_*").Where(f => f.StartsWith(Path.Combine(ftpDir, "LOG"))))
                try
                {
                    if (!f.EndsWith(".zip"))
                        texts.Add(File.ReadAllText(f));
                    else
                        using (var zf = new ZipFile(f) { Password = "Schluessel" })
                            texts.AddRange(zf.Cast<ZipEntry>().Select(e => new StreamReader(zf.GetInputStream(e)).ReadToEnd()));
                }
                catch (FileNotFoundException) { }
            // A file removed between the listing and the read is skipped by the catch, so the
            // result can be shorter than the listing.
            return texts.ToArray();
        }

        [Fact]
        public void CatchingUpUnsentDataAsksEveryDeviceForItsPendingChanges()
        {
            SecondDevice();
            StartFtp();
            Start();
            Assert.True(ctrl.HandleAction(ActionId.MENUITEMCLICK, "menNichtGesendet"));
            // Each device must receive a file whose whole text, trimmed, is Resend:0.
            WaitFor(() => new[] { "PDA1", "PDA2" }.All(d => OnFtp(d).Any(t => t.Trim() == "Resend:0")));
            Assert.Contains("Noch nicht übertragene Daten angefordert für PDA2", Messages);
        }

        [Fact]
        public void WorkStatusAndLastYearsAppointmentsAreWrittenForEveryDevice()
        {
            SecondDevice();
            short jahr = (short)DateTime.Today.Year;
            // This year's object row with OBJEKTID 11, whose TERMINSTATUS the rewrite fills.
            Exec("INSERT INTO OBJEKT_JAHR (ID, OBJEKT, JAHR, OBJEKTID) VALUES (1, 'O1', @p0, 11)", jahr);
            Exec("INSERT INTO PLANLEISTUNG (ID, OBJEKT, KEHRUNGPLAN, BEZEICHNUNG) VALUES (1, 'O1', 'X     X', 'Fang')");
            // This year's sweep book entry: January swept, July planned; last year's, in a pool of
            // last year and with an appointment of this year.
            Exec("INSERT INTO KEHRBUCH (KBID, PLANLEISTUNG, JAHR, KEHRUNGPLAN, KEHRUNG, AKTIVIERT) VALUES (10, 1, @p0, 'X     X', 'K', 'J')", jahr);
            // Last year's entry for the same plan line, with TARIF T9 as the marker to look for in
            // the device files.
            Exec("INSERT INTO KEHRBUCH (KBID, PLANLEISTUNG, JAHR, TARIF, AKTIVIERT) VALUES (9, 1, @p0, 'T9', 'J')", (short)(jahr - 1));
            Exec("INSERT INTO POOL (ID, JAHR) VALUES (1, @p0)", (short)(jahr - 1));
            Exec("INSERT INTO POOLOBJEKT (POOLID, OBJEKT) VALUES (1, 'O1')");
            // An appointment of kind 2 on March 1 of this year, linked to last year's entry 9 in
            // the next statement.
            Exec("INSERT INTO TERMIN (ID, OBJEKT, DATUM, TERMINTYP, JAHR) VALUES (200, 'O1', @p0, 2, @p1)", new DateTime(jahr, 3, 1), jahr);
            Exec("INSERT INTO KEHRBUCH_TERMIN (KBID, TERMINID) VALUES (9, 200)");
            StartFtp();
            Start();
            Assert.True(ctrl.HandleAction(ActionId.MENUITEMCLICK, "menRewriteArbeitsStatus"));
            // January swept (4), July planned (1); an open appointment of kind 2.
            WaitFor(() => new[] { "PDA1", "PDA2" }.All(d => OnFtp(d).Any(t => t.Contains("Name=\"ARBEITSSTATUS\" Value=\"400000100000\""))));
            // The rewrite also stores the appointment status string on the object row.
            Assert.Equal("0100000", Scalar("SELECT TERMINSTATUS FROM OBJEKT_JAHR WHERE ID=1"));
            Assert.True(ctrl.HandleAction(ActionId.MENUITEMCLICK, "menVorjahrestermine"));
            // Last year's appointments must bring entry 9 with TARIF T9 to both devices.
            WaitFor(() => new[] { "PDA1", "PDA2" }.All(d => OnFtp(d).Any(t => t.Contains("Name=\"TARIF\" Value=\"T9\""))));
            // Once from the pool pass and once from the appointment pass, each pass with its own rows.
            Assert.All(new[] { "PDA1", "PDA2" }, d => Assert.Equal(2, OnFtp(d).Sum(t => t.Split(new[] { "Name=\"TARIF\" Value=\"T9\"" }, StringSplitOptions.None).Length - 1)));
        }

        [Fact]
        public void WorkStatusReachesADeviceListedAfterOneWithoutRowsForItsYear()
        {
            SecondDevice();
            short jahr = (short)DateTime.Today.Year;
            // PDA1 works in last year, which has no object rows; PDA2 in this year.
            Exec("UPDATE ANWENDER SET JAHR=@p0 WHERE NAME='PDA1'", (short)(jahr - 1));
            Exec("INSERT INTO OBJEKT_JAHR (ID, OBJEKT, JAHR, OBJEKTID) VALUES (1, 'O1', @p0, 11)", jahr);
            StartFtp();
            Start();
            Assert.True(ctrl.HandleAction(ActionId.MENUITEMCLICK, "menRewriteArbeitsStatus"));
            // OBJEKTID 11 from this year's row must reach PDA2, even though PDA1 comes first and
            // has no rows.
            WaitFor(() => OnFtp("PDA2").Any(t => t.Contains("Name=\"OBJEKTID\" Value=\"11\"")));
        }

        /// <summary>The devices the dialog "Gerät löschen" offers.</summary>
        private static string[] DialogDevices(ControllerBase c)
        {
            // Opens the delete-device dialog without showing it and reads its one list box; Single
            // throws if the form has more or fewer than one.
            using (var form = new FormFullSync(c, FullSyncParams.Syncart.DeviceDelete))
                return form.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
        }

        [Fact]
        public void EveryMenuDialogOpens()
        {
            Start();
            // A view generator made only to create views, bound to the running controller.
            var vg = new ViewGeneratorServiceWn { Ctrl = ctrl };
            foreach (int key in new[] { ViewKey.MobileDeviceAnlegen, ViewKey.NewVersion, ViewKey.ChangeDataBaseName, ViewKey.DeviceSelect,
                ViewKey.PdfVorlagen, ViewKey.PdfVerwalten, ViewKey.VorlagenVerwalten, ViewKey.TagLaden, ViewKey.Einstellungen })
            {
                // Each key must give a view that can be shown and closed at once.
                var view = vg.CreateView(ctrl, key);
                Assert.NotNull(view);
                view.Show();
                view.Close();
            }
        }

        /// <summary>The transfer's FTP listing, as the server's directory lines give it.</summary>
        private class Listing : MeldaVex.FtpService.FtpAccount
        {
            /// <summary>
            /// Fills the result lines with raw directory entries, as the server's listing returns
            /// them, and parses them with PrepareFileList.
            /// </summary>
            public Listing(params string[] lines) : base(new MeldaVex.FtpService.FtpParams()) { ResultStrings.AddRange(lines); PrepareFileList(); }
        }

        [Fact]
        public void FtpListingKeepsTheSizeOfAFileOfTwoGigabytes()
        {
            // The size 2147483648 is one past int.MaxValue, so GetDirFileSize returns it intact
            // only if the listing parses sizes as long; the directory line beside it is the LOG
            // folder entry.
            var listing = new Listing("drwxr-xr-x 2 ftp ftp 4096 Dec 17 10:15 LOG", "-rw-r--r-- 1 ftp ftp 2147483648 Dec 17 10:15 0_PDA1_.zip");
            Assert.Equal(2147483648L, listing.GetDirFileSize("0_PDA1_.zip"));
        }
    }
}
