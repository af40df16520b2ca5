/*
 * Drives the catalogue import, action 312 of ControllerSylefen, against a fresh database from
 * DbFixture. The export text files go into a temp folder, and the current user's ProgDir registry
 * value is redirected there for each test's lifetime. Tests build a controller over an Adapter
 * that shares the fixture's connection and collect status events with change id 361. They then
 * check table counts, column values, the sync option row and the order of status messages. One
 * test sets a private licence flag by reflection to call the load routines directly, and the rest
 * call static FormatResolver helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using Microsoft.Win32;
using SYLEFEN.Controller;
using SYLEFEN.Engine;
using ValreVio;
using WNClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The SYLEFEN catalogue import through ControllerSylefen's action 312 against a fresh
    /// database, with the aladin export files in a temp folder (registry HKCU ProgDir points there;
    /// the licence key HKCU\StdLI is never written, so every run is unlicensed).
    /// </summary>
    public class SylefenTests : IDisposable
    {
        private const string AladinKey = @"SOFTWARE\Sylefen\aladin";
        private readonly DbFixture db = new DbFixture();
        private readonly string aladin;
        /// <summary>
        /// The previous registry value, or null when there was none, so Dispose can restore it or
        /// delete it.
        /// </summary>
        private readonly object oldProgDir;
        private readonly List<StatusChangedEventArgs> status = new List<StatusChangedEventArgs>();

        public SylefenTests()
        {
            aladin = Path.Combine(db.Folder, "aladin");
            Directory.CreateDirectory(aladin);
            using (var key = Registry.CurrentUser.CreateSubKey(AladinKey))
            {
                // Read before overwriting. xUnit creates a new instance per test, so each test
                // saves and restores on its own.
                oldProgDir = key.GetValue("ProgDir");
                key.SetValue("ProgDir", aladin);
            }
        }

        public void Dispose()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(AladinKey))
            {
                // Passing false to DeleteValue means a missing value raises no exception.
                if (oldProgDir == null)
                    key.DeleteValue("ProgDir", false);
                else
                    key.SetValue("ProgDir", oldProgDir);
            }
            db.Dispose();
        }

        private class Adapter : IDbPlattformAdapter
        {
            /// <summary>
            /// Copies the database file and credentials into a new DbConfiguration and reuses the
            /// fixture's connection. The controller and the test's Scalar queries therefore see the
            /// same database.
            /// </summary>
            public Adapter(DbFixture db)
            {
                var config = new DbConfiguration();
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

        /// <summary>Two manufacturers with three flue and three boiler types each.</summary>
        private void WriteExports()
        {
            // The same two manufacturers, ids 1 and 2, go into both manufacturer files.
            string her = "1;ABG;Abgas GmbH;;Str. 1;12345 Ort\n2;KAM;Kamin AG;;Weg 2;54321 Ort\n";
            File.WriteAllText(Path.Combine(aladin, "ala_SHER.txt"), her);
            File.WriteAllText(Path.Combine(aladin, "ala_WHER.txt"), her);
            string ssrc = "", wsrc = "";
            // Type ids join manufacturer and number, giving 11, 12, 13, 21, 22 and 23. Each boiler
            // line has -1 as its pressure field and ends in fields a and b.
            foreach (int h in new[] { 1, 2 })
                foreach (int n in new[] { 1, 2, 3 })
                {
                    ssrc += h + ";1;" + h + n + ";Fang " + n + ";;;T400;N1;D;3;G;X;X;X;Z-7;X;X;X;CE;X;X\n";
                    wsrc += h + ";2;" + h + n + ";Kessel " + n + ";1;3;24;-1;160;W;80;2001;;a;b\n";
                }
            File.WriteAllText(Path.Combine(aladin, "ala_SSRC.txt"), ssrc);
            File.WriteAllText(Path.Combine(aladin, "ala_WSRC.txt"), wsrc);
        }

        private ControllerSylefen NewController()
        {
            var ctrl = new ControllerSylefen(new Adapter(db), new SilentViewGenerator());
            // Only notifications with ChangeId 361 are kept, and their Parameter is cast to
            // StatusChangedEventArgs.
            ctrl.OnNotifyChange += (s, e) => { if (e.ChangeId == 361) status.Add((StatusChangedEventArgs)e.Parameter); };
            return ctrl;
        }

        private object Scalar(string sql) => db.DbConn.ExecuteScalar(sql);

        private int Count(string table) => Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + table));

        /// <summary>
        /// True when any collected status carries the data-updated message.
        /// </summary>
        private bool Updated => status.Any(s => s.Message == "SYLEFEN-Daten wurden aktualisiert");

        [Fact]
        public void RefillWithoutLicenceImportsTheDemoSample()
        {
            WriteExports();
            Assert.True(NewController().HandleAction(312, null));

            // Unlicensed, both manufacturers arrive but only 4 of the 6 types per table. The
            // status "4 / 4" reports this.
            Assert.Equal(2, Count("KESAFANGHERSTELLER"));
            Assert.Equal(2, Count("KESAKESSELHERSTELLER"));
            Assert.Equal(4, Count("KESAFANGTYPEN"));
            Assert.Equal(4, Count("KESAKESSELTYPEN"));
            // ID 12 is manufacturer 1's second boiler. Its -1 pressure code became "L", and the
            // trailing fields a and b were stored together as "a;b".
            Assert.Equal("L", Scalar("SELECT UEBERUNTERDRUCK FROM KESAKESSELTYPEN WHERE ID=12"));
            Assert.Equal("a;b", Scalar("SELECT DATA FROM KESAKESSELTYPEN WHERE ID=12"));
            // The flue type's "X" conformity placeholder was cleared to null.
            Assert.Null(Scalar("SELECT KONFORMITAET FROM KESAFANGTYPEN WHERE ID=12"));
            Assert.NotNull(Scalar("SELECT WERT FROM OPTIONS WHERE NAME='KESALASTSYNC'"));
            Assert.True(Updated);
            Assert.Contains(status, s => s.MessId == 2002 && s.Message == "4 / 4");
            Assert.Equal(50002, status.Last().MessId);
        }

        [Fact]
        public void RefillAgainDoesNotImportTheDemoAgain()
        {
            WriteExports();
            var ctrl = NewController();
            ctrl.HandleAction(312, null);
            // Removing one imported flue type shows whether a later run refills it.
            Scalar("DELETE FROM KESAFANGTYPEN WHERE ID=11");
            status.Clear();

            ctrl.HandleAction(312, null);
            // A rerun on the same controller and one on a new controller both leave 3 rows and
            // report no update. Each run emits only 50001 and 50002.
            NewController().HandleAction(312, null);

            Assert.Equal(3, Count("KESAFANGTYPEN"));
            Assert.False(Updated);
            Assert.Equal(new[] { 50001, 50002, 50001, 50002 }, status.Select(s => s.MessId));
        }

        [Fact]
        public void RefillWithoutExportFilesDeletesNothing()
        {
            // A row that existed before the run; without export files it must survive, no sync
            // option is written and only two status messages appear.
            Scalar("INSERT INTO KESAFANGHERSTELLER (ID, NAME) VALUES (7, 'Alt')");

            NewController().HandleAction(312, null);

            Assert.Equal(1, Count("KESAFANGHERSTELLER"));
            Assert.Null(Scalar("SELECT WERT FROM OPTIONS WHERE NAME='KESALASTSYNC'"));
            Assert.Equal(new[] { "Überprüfe SYLEFEN-Lizenz", "Fertig" }, status.Select(s => s.Message));
        }

        /// <summary>
        /// The full import that a licence allows, through the load routines behind the check.
        /// </summary>
        [Fact]
        public void LoadRoutinesImportEveryTypeWhenLicensed()
        {
            WriteExports();
            var dm = (DataModulSylefen)NewController().DataProvider.GetDataModul("SylefenSync");
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // Sets the private sylefenLicenced field on the data module registered as
            // "SylefenSync", so the load routines run as if licensed.
            typeof(DataModulSylefen).GetField("sylefenLicenced", flags).SetValue(dm, true);
            using (var conn = db.DbConn.OpenDataConnection())
            using (var trans = conn.GetDataTransaction(false))
            {
                // Each routine gets the open transaction and must return true. Afterwards all six
                // types per table are present.
                foreach (var name in new[] { "LadeKesselhersteller", "LadeKesseltypen", "LadeRauchfanghersteller", "LadeRauchfangtypen" })
                    Assert.True((bool)typeof(DataModulSylefen).GetMethod(name, flags).Invoke(dm, new object[] { trans }));
            }
            Assert.Equal(6, Count("KESAFANGTYPEN"));
            Assert.Equal(6, Count("KESAKESSELTYPEN"));
        }

        [Fact]
        public void FormatResolverParsesFieldsAndKeepsValueOnBadInput()
        {
            // Index 0 parses, index 1 is empty, index 2 is not a number, index 3 is 7, and index 9
            // is past the end.
            var rec = new[] { "12", "", "x", "7" };
            int? i = 0; short? sh = 0; string s = null; float? f = null;
            FormatResolver.SetValue<int?>(v => i = v, rec, 0);
            Assert.Equal(12, i);
            // An empty field sets null.
            FormatResolver.SetValue<int?>(v => i = v, rec, 1);
            Assert.Null(i);
            // An index past the end sets null for short? but an empty string for string.
            FormatResolver.SetValue<short?>(v => sh = v, rec, 9);
            Assert.Null(sh);
            FormatResolver.SetValue<string>(v => s = v, rec, 9);
            Assert.Equal("", s);
            FormatResolver.SetValue<float?>(v => f = v, rec, 3);
            Assert.Equal(7f, f);
            // "x" does not parse, so f keeps its previous 7; the setter is not called.
            FormatResolver.SetValue<float?>(v => f = v, rec, 2);
            Assert.Equal(7f, f);
        }

        [Theory]
        [InlineData("-1", "L")]
        [InlineData("1", "H")]
        [InlineData("0", null)]
        public void ConvertSylefenDruckMapsPressureCodes(string code, string expected)
        {
            Assert.Equal(expected, FormatResolver.ConvertSylefenDruck(code));
        }

        [Fact]
        public void BereinigeFangtypenClearsOnlyTheXPlaceholder()
        {
            // Only Konformitaet and Cezeichen lose an "X". Klasstemp keeps its "X", and other
            // values such as Z-7 stay.
            var t = new EKesafangtypen { Konformitaet = "X", Cezeichen = "X", Zulassung = "Z-7", Klasstemp = "X" };
            FormatResolver.BereinigeFangtypen(t);
            Assert.Null(t.Konformitaet);
            Assert.Null(t.Cezeichen);
            Assert.Equal("Z-7", t.Zulassung);
            Assert.Equal("X", t.Klasstemp);
        }
    }
}
