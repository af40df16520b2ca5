/*
 * Runs the FTP export of ControllerFtpTransfer end to end. The constructor creates ini, data and
 * ftp folders under the database fixture's folder. It then seeds addresses, people, two staff
 * members, the company, a customer, two property-years and six appointments. Each test writes the
 * account file through FtpAccount, which can also start an FTP server on a free port. The test
 * then runs the export either by clicking the main window (ClickingViewGenerator) or directly
 * through action 312 (Export). Status events with change id 361 are collected in order, and the
 * tests compare their codes, the files left in data/EXC and the files that reach the ftp folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using FTPTransfer.Controller;
using FTPTransfer.View;
using ICSharpCode.SharpZipLib.Zip;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using WNClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The FTP export through ControllerFtpTransfer's action 312 against a fresh database with two
    /// staff members, the company and two properties, and an FTP server on 127.0.0.1.
    /// </summary>
    public class FtpTransferTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so every test gets its own
        /// database and status list, and Dispose releases them.
        /// </summary>
        private readonly DbFixture db = new DbFixture();
        /// <summary>
        /// Filled by the handler set in NewController, in the order the controller raises the
        /// events; Codes projects it to message ids.
        /// </summary>
        private readonly List<StatusChangedEventArgs> status = new List<StatusChangedEventArgs>();
        private readonly string ini, data, ftpDir;
        /// <summary>
        /// The same port goes into Exchange.xml and into the server's arguments, so the program
        /// reaches the server this test starts.
        /// </summary>
        private readonly int ftpPort = MailFixture.FreePort();
        /// <summary>
        /// Null unless FtpAccount started a server.
        /// </summary>
        private Process ftp;

        public FtpTransferTests()
        {
            ini = Path.Combine(db.Folder, "ini");
            data = Path.Combine(db.Folder, "data");
            ftpDir = Path.Combine(db.Folder, "ftp");
            foreach (var dir in new[] { ini, data, ftpDir })
                Directory.CreateDirectory(dir);
            Seed();
        }

        public void Dispose()
        {
            // ftp is null in tests without a server, and Kill throws if the process has already
            // ended; both cases are ignored so the database is still disposed.
            try { ftp?.Kill(); } catch { }
            db.Dispose();
        }

        /// <summary>
        /// Folder where the export writes its files before upload; after a full upload it is empty,
        /// after a failed connect four files remain.
        /// </summary>
        private string Exc => Path.Combine(data, "EXC");

        /// <summary>
        /// Day(3) is midnight three days from today, Day(20, 9) is 09:00 twenty days from today;
        /// hour 0 later formats as a date only.
        /// </summary>
        private static DateTime Day(int days, int hour = 0) => DateTime.Today.AddDays(days).AddHours(hour);

        private void Exec(string sql, params object[] values)
        {
            var cmd = new SqlCommand(sql);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.Add(new SqlParameterData("@p" + i, DbType.Object, values[i]));
            Assert.True(db.DbConn.QuickExecuteCommand(cmd));
        }

        private void Seed()
        {
            short year = (short)DateTime.Today.Year;
            Exec("INSERT INTO ORT (ID, PLZ, ORT) VALUES (1, '1010', 'Wien')");
            Exec("INSERT INTO ADRESSE (ID, STRASSE, ORT) VALUES (1, 'Ringstrasse', 1)");
            // Person 1 is both the first staff member and the company's person; the export reduces
            // the phone '+43 1 234' to the digits 431234.
            Exec("INSERT INTO PERSON (ID, ANREDE, TITEL, VORNAME, NAME1, ADRESSE, HNR, SMSINDEX, TEL1) VALUES (1, 'Herr', 'Ing.', 'Karl', 'Kehrer', 1, 5, 1, '+43 1 234')");
            Exec("INSERT INTO PERSON (ID, ANREDE, VORNAME, NAME1) VALUES (2, 'Frau', 'Eva', 'Russ')");
            // 19 = the SMS index 3 and the flag 16 (only main sweeps and the own party's dates).
            Exec("INSERT INTO PERSON (ID, ANREDE, VORNAME, NAME1, ADRESSE, HNR, HNRTXT, SMSINDEX, EMAIL, EMAILPERMISSION, TEL1) VALUES (3, 'Frau', 'Anna', 'Bauer', 1, 7, 'a', 19, 'anna@example.com', 1, '0664/123')");
            // Person 4 only has TEL2, which lands one column further right in the CSV than TEL1.
            Exec("INSERT INTO PERSON (ID, ANREDE, VORNAME, NAME1, ADRESSE, HNR, SMSINDEX, TEL2) VALUES (4, 'Herr', 'Otto', 'Berger', 1, 9, 2, '01 987')");
            Exec("INSERT INTO MITARBEITER (BEZEICHNUNG, PERSON) VALUES ('A', 1)");
            Exec("INSERT INTO MITARBEITER (BEZEICHNUNG, PERSON) VALUES ('B', 2)");
            // The company row of the CSV starts with this BEZEICHNUNG 1 and ID 900.
            Exec("INSERT INTO FIRMA (BEZEICHNUNG, PERSON, ID) VALUES (1, 1, 900)");
            Exec("INSERT INTO KUNDE (NUMMER, PERSON) VALUES ('K1', 3)");
            // Property-year 10 for O1 with resident 3; VONZEIT 800 and BISZEIT 1200 come out as
            // 08:00 and 12:00, while O2 without them shows 00:00.
            Exec("INSERT INTO VW_PARTEIOBJEKTJAHR (ID, OBJEKT, JAHR, KENNUNG, KUNDE, BEWOHNER, VONZEIT, BISZEIT) VALUES (10, 'O1', @p0, 'BAUER', 'K1', 3, 800, 1200)", year);
            Exec("INSERT INTO VW_PARTEIOBJEKTJAHR (ID, OBJEKT, JAHR, KENNUNG, BEWOHNER) VALUES (11, 'O2', @p0, 'BERGER', 4)", year);
            string termin = "INSERT INTO TERMIN (ID, OBJEKT, DATUM, HK, MITARBEITER, PARTEIID, JAHR) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)";
            // Appointments 100 to 104 point to property-years through PARTEIID; 102 and 104 carry
            // parties 99 and 77, which match no property-year; HK 'J' marks the main sweep, as the
            // XML's HkTermin shows.
            Exec(termin, 100, "O1", Day(3), "J", "A", 10, year);
            Exec(termin, 101, "O1", Day(20, 9), "N", "B", 10, year);
            // Left out of O1's row because resident 3 has flag 16, whereas 104 stays in O2's row
            // because resident 4 lacks it.
            Exec(termin, 102, "O1", Day(30), "N", "A", 99, year);
            Exec(termin, 103, "O2", Day(5, 14), "J", "B", 11, year);
            Exec(termin, 104, "O2", Day(40), "N", "A", 77, year);
            // Completed appointment (ERLEDIGTID set) without PARTEIID; it appears in no row of the
            // CSV.
            Exec("INSERT INTO TERMIN (ID, OBJEKT, DATUM, HK, MITARBEITER, JAHR, ERLEDIGTID) VALUES (105, 'O2', @p0, 'N', 'B', @p1, 1)", Day(8), year);
        }

        /// <summary>The account file the program reads; the FTP server runs when started.</summary>
        private void FtpAccount(string password, bool startServer = true, bool writable = true)
        {
            // Account name, server and port are fixed; only the password varies, so 'falsch' makes
            // the login fail. The empty root dir puts uploads directly into ftpDir.
            File.WriteAllText(Path.Combine(ini, "Exchange.xml"), $"<FtpParams><Username>beldadex</Username><Password>{password}</Password><FtpServer>ftp://127.0.0.1</FtpServer><FtpRootDir></FtpRootDir><Port>{ftpPort}</Port></FtpParams>");
            // Without a server nothing listens on ftpPort and the export ends with -6; without -w
            // the account cannot write, which the upload reports as -5.
            if (startServer)
                ftp = MailFixture.StartServer(ftpPort, $"-m pyftpdlib -i 127.0.0.1 -p {ftpPort} {(writable ? "-w " : "")}-d {ftpDir} -u beldadex -P beldadex");
        }

        /// <summary>
        /// Points the program's ini and data folders at the test folders, each with a trailing
        /// separator; GoogleSyncTests reuses it.
        /// </summary>
        internal class Config : DbConfiguration
        {
            public Config(string ini, string data)
            {
                SetIniPath(ini + Path.DirectorySeparatorChar);
                SetDataPath(data + Path.DirectorySeparatorChar);
            }
        }

        /// <summary>
        /// Hands the controller the fixture's open connection and copies its database file and
        /// credentials into the configuration, so the controller reads the seeded rows; Initialize
        /// does nothing because the connection is already set up.
        /// </summary>
        internal class Adapter : IDbPlattformAdapter
        {
            public Adapter(DbFixture db, Config config)
            {
                config.DbParams.DbFile = db.Params.DbFile;
                config.DbParams.Username = db.Params.Username;
                config.DbParams.Password = db.Params.Password;
                Configuration = config;
                DbConn = db.DbConn;
                DevInfo = new DevInfo(config, DbConn);
            }

            public IConfiguration Configuration { get; }
            public IDbConnectionModul DbConn { get; }
            public IDevInfo DevInfo { get; }
            public void Initialize() { }
        }

        private ControllerFtpTransfer NewController(ViewGeneratorBase vg)
        {
            var ctrl = new ControllerFtpTransfer(new Adapter(db, new Config(ini, data)), vg);
            // Only notifications with ChangeId 361 are kept; their Parameter must be
            // StatusChangedEventArgs, or the cast throws.
            ctrl.OnNotifyChange += (s, e) => { if (e.ChangeId == 361) status.Add((StatusChangedEventArgs)e.Parameter); };
            return ctrl;
        }

        private void Export()
        {
            var ctrl = NewController(new SilentViewGenerator());
            ctrl.RunApplication();
            // HandleAction returns true even when the upload fails, as the wrong-password and
            // refused-upload tests show, so the outcome is read from the status codes.
            Assert.True(ctrl.HandleAction(312, null));
        }

        private int[] Codes => status.Select(s => s.MessId).ToArray();

        /// <summary>Opens the main window, clicks its button and keeps the status lines.</summary>
        private class ClickingViewGenerator : ViewGeneratorBase
        {
            public string[] Lines { get; private set; }

            /// <summary>
            /// Single requires exactly one button and one list box on the form. The click finishes
            /// the export before the list box is read, and the list is read before the form is
            /// disposed.
            /// </summary>
            public override void RunApplication(object dm)
            {
                using (var form = new FormFtpTransfer(Ctrl))
                {
                    form.Show();
                    form.Controls.OfType<Button>().Single().PerformClick();
                    Lines = form.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
                }
            }
        }

        [Fact]
        public void WindowButtonRunsTheExportAndListsItsStatus()
        {
            // No server runs, so the list ends with the connect error and the closing line; each
            // line is the code, two spaces, then the text.
            FtpAccount("beldadex", startServer: false);
            var vg = new ClickingViewGenerator();
            NewController(vg).RunApplication();

            Assert.Equal(new[] { "1  Objekte und Termine geladen", "2  Mitarbeiterdatei erstellt", "3  Vorbereitung Erstellung Kehrtermine",
                "4  Datei für Kehrtermine erstellt", "-6  Fehler beim Verbinden mit dem FTP-Server!", "10  Sync beendet" }, vg.Lines);
        }

        [Fact]
        public void ExportUploadsTheCsvFilesAndBothZipsToTheFtpRoot()
        {
            FtpAccount("beldadex");
            Export();

            // 5 is the success code between step 4 and the closing 10.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 10 }, Codes);
            Assert.Equal(new[] { "Kehrtermine.csv", "Kehrtermine.zip", "KehrtermineXML.zip", "Mitarbeiter.csv" },
                Directory.GetFiles(ftpDir).Select(Path.GetFileName).OrderBy(n => n));
            // The uploaded CSV is still UTF-16, the same as the local copy.
            Assert.StartsWith("Kennung;Anrede;Titelname;", File.ReadAllText(Path.Combine(ftpDir, "Mitarbeiter.csv"), Encoding.Unicode));
            using (var zip = new ZipFile(Path.Combine(ftpDir, "Kehrtermine.zip")))
                Assert.Equal(new[] { "Kehrtermine.csv", "Mitarbeiter.csv" }, zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
            using (var zip = new ZipFile(Path.Combine(ftpDir, "KehrtermineXML.zip")))
                Assert.Equal(new[] { "Kehrtermine.xml", "Mitarbeiter.xml" }, zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
            // The sources went into the zips, the zips were removed once the server held them whole.
            Assert.Empty(Directory.GetFiles(Exc));
        }

        [Fact]
        public void WrongPasswordEndsWithTheConnectErrorAndSendsNothing()
        {
            FtpAccount("falsch");
            Export();

            Assert.Equal(new[] { 1, 2, 3, 4, -6, 10 }, Codes);
            Assert.Empty(Directory.GetFiles(ftpDir));
            // Nothing left the folder, so the four files the export produced stay in EXC.
            Assert.Equal(4, Directory.GetFiles(Exc).Length);
        }

        [Fact]
        public void RefusedUploadIsReportedAsTransferErrorNotAsDone()
        {
            FtpAccount("beldadex", writable: false);
            Export();

            Assert.Equal(new[] { 1, 2, 3, 4, -5, 10 }, Codes);
            Assert.Empty(Directory.GetFiles(ftpDir));
        }

        [Fact]
        public void ExportWithoutStaffStillWritesTheAppointments()
        {
            // With no staff the staff-file step reports -2, yet steps 3 and 4 still run.
            Exec("DELETE FROM MITARBEITER");
            FtpAccount("beldadex", startServer: false);
            Export();

            Assert.Equal(new[] { 1, -2, 3, 4, -6, 10 }, Codes);
            // Header, company row and two property rows, the same count as with staff present.
            Assert.Equal(4, File.ReadAllLines(Path.Combine(Exc, "Kehrtermine.csv"), Encoding.Unicode).Length);
        }

        [Fact]
        public void ExportFilesHoldStaffAndAppointmentsInTheirFormats()
        {
            FtpAccount("beldadex", startServer: false);
            Export();

            // CSV: UTF-16 with byte order mark, quoted fields separated by ';'.
            byte[] raw = File.ReadAllBytes(Path.Combine(Exc, "Mitarbeiter.csv"));
            // FF FE is the UTF-16 little-endian byte order mark that Encoding.Unicode writes and
            // reads.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, raw.Take(2));
            // OrderBy puts the line not starting with a quote (the header) first; the sort is
            // stable, so A and B keep their file order, and the three expected lines mean the file
            // has no further line.
            Assert.Equal(new[] { "Kennung;Anrede;Titelname;", "\"A\";\"Herr\";\"Ing. Karl Kehrer\"", "\"B\";\"Frau\";\"Eva Russ\"" },
                File.ReadAllLines(Path.Combine(Exc, "Mitarbeiter.csv"), Encoding.Unicode).OrderBy(l => l.Length > 0 && l[0] == '"'));

            string[] lines = File.ReadAllLines(Path.Combine(Exc, "Kehrtermine.csv"), Encoding.Unicode);
            Assert.Equal(4, lines.Length);
            // 46 separators mean 47 fields per line, the header included.
            Assert.Equal(46, lines[0].Split(';').Length - 1);
            // d(3) gives the date only; d(20, 9) adds HH:mm.
            string d(int days, int hour = 0) => Day(days, hour).ToString(hour == 0 ? "dd.MM.yyyy" : "dd.MM.yyyy HH:mm");
            // The company row: today and the next eleven days under the first staff member.
            Assert.Equal("\"1\";\"900\";\"\";\"1\";\"0\";\"Herr\";\"\";\"\";\"\";\"1010\";\"Wien\";\"Ringstrasse\";\"5\";\"\";\"\";\"\";\"431234\";\"\";\"\";\"00:00\";\"00:00\";;"
                + string.Concat(Enumerable.Range(0, 12).Select(i => $"\"{d(i)}\";\"A\";")), lines[1]);
            // Flag 16: the main sweep and the own party's date, not the other party's (102).
            Assert.Equal("\"O1\";\"10\";\"BAUER\";\"3\";\"1\";\"Frau\";\"\";\"\";\"\";\"1010\";\"Wien\";\"Ringstrasse\";\"7\";\"a\";\"\";\"anna@example.com\";\"0664123\";\"\";\"\";\"08:00\";\"12:00\";"
                + $"\"{d(3)}\";\"{d(3)}\";\"A\";\"{d(20, 9)}\";\"B\";", lines[2]);
            // O2 lists main sweep 103 at 14:00 by B, then 103 and 104. Its fourth field is
            // SMSINDEX 2, while O1 shows 3 because 19 loses flag 16; its phone 01987 sits in the
            // TEL2 column.
            Assert.Equal("\"O2\";\"11\";\"BERGER\";\"2\";\"0\";\"Herr\";\"\";\"\";\"\";\"1010\";\"Wien\";\"Ringstrasse\";\"9\";\"\";\"\";\"\";\"\";\"01987\";\"\";\"00:00\";\"00:00\";"
                + $"\"{d(5, 14)}\";\"{d(5, 14)}\";\"B\";\"{d(40)}\";\"A\";", lines[3]);

            // XML: the staff list and per property the record with its dates and main sweep.
            var staff = XDocument.Load(Path.Combine(Exc, "Mitarbeiter.xml")).Root;
            // One element per staff member with a Bezeichnung child; the order is not checked.
            Assert.Equal(new[] { "A", "B" }, staff.Elements().Select(e => (string)e.Element("Bezeichnung")).OrderBy(b => b));
            var objekte = XDocument.Load(Path.Combine(Exc, "Kehrtermine.xml")).Root.Elements().ToList();
            var o1 = objekte.Single(o => (string)o.Element("Objekt") == "O1");
            Assert.Equal("Bauer", (string)o1.Element("Name1"));
            // O1's Termine hold only 100 (A) and 101 (B), matching its CSV row.
            Assert.Equal(new[] { "A", "B" }, o1.Element("Termine").Elements().Select(t => (string)t.Element("Mitarbeiter")));
            // HkTermin carries the date of main sweep 100.
            Assert.Equal(Day(3), (DateTime)o1.Element("HkTermin").Element("Datum"));
            // Three records, as many as the CSV's data rows.
            Assert.Equal(3, objekte.Count);
        }
    }
}
