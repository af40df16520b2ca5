/*
 * Each test gets its own database fixture, loads the sample script into it with the isql-fb tool,
 * and builds a ControllerHDB over an adapter whose configuration points at that database and at a
 * data folder inside it. Tests reach the HDB data module through the controller's data provider,
 * set company, mode and filters on it, and check plant lists, export files, view requests and
 * collected notifications. Export connects an HdbCsv client by setting private fields, then calls
 * the data module's private per-plant sync for each listed plant. Query reads back FEUERSTAETTE
 * and EMISSION rows as pipe-joined strings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using HDB.Controller;
using HDB.Engine;
using HDB.Engine.HdbClients;
using HDB.View;
using JALVORO.Config;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using QuaneNo.Records.Anlage.EntityEnhanced;
using WNClassLibrary;
using WNInterfaces;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The heating-database sync (HDB) against a fresh database with the sample of run.sh HDB
    /// (tools/hdb_sample.sql): companies 2 (Burgenland), 3 (Italien), 4 (Lower Austria).
    /// </summary>
    public partial class HdbTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test has its own
        /// fixture, and Dispose releases it.
        /// </summary>
        private readonly DbFixture db = new DbFixture();
        private readonly string data;
        /// <summary>
        /// Every controller made through NewController appends its NotifyChange events here, so
        /// notification assertions see all controllers a test created.
        /// </summary>
        private readonly List<ControllerBase.NotifyChangeEventArgs> notes = new List<ControllerBase.NotifyChangeEventArgs>();

        public HdbTests()
        {
            // The data folder lies inside the fixture's folder and becomes the configuration's
            // data path.
            data = Path.Combine(db.Folder, "data");
            Directory.CreateDirectory(data);
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up through parent directories from the test binaries until one holds
            // tools/hdb_sample.sql, so the script is found wherever the tests run from.
            while (!File.Exists(Path.Combine(root, "tools", "hdb_sample.sql")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            // Runs isql-fb as SYSDBA with the fixture's password against the fixture's database
            // file on localhost, feeding the sample script as input; -b makes isql stop at the
            // first failing statement, so the exit code reports it.
            var p = Process.Start(new ProcessStartInfo("isql-fb", $"-q -b -ch UTF8 -user SYSDBA -password {db.Params.Password} localhost:{db.Params.DbFile} -i {Path.Combine(root, "tools", "hdb_sample.sql")}")
                { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is read to its end before WaitForExit, so a full error pipe cannot
            // block the child process while the test waits on it.
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            // A nonzero exit code fails the constructor and shows isql's error output as the
            // message.
            Assert.True(p.ExitCode == 0, err);
        }

        public void Dispose()
        {
            db.Dispose();
        }

        /// <summary>The real configuration class (its licence source refuses), pointed at the test database.</summary>
        internal class Config : BeldadexConfiguration
        {
            /// <summary>
            /// The data path gets a trailing separator, and the database file, user and password
            /// are copied from the fixture.
            /// </summary>
            public Config(DbFixture db, string data)
            {
                SetDataPath(data + Path.DirectorySeparatorChar);
                DbParams.DbFile = db.Params.DbFile;
                DbParams.Username = db.Params.Username;
                DbParams.Password = db.Params.Password;
            }
        }

        /// <summary>
        /// Bundles the test configuration, the fixture's connection module and a DevInfo built from
        /// both; Initialize does nothing.
        /// </summary>
        internal class Adapter : IDbPlattformAdapter
        {
            public Adapter(DbFixture db, string data)
            {
                Configuration = new Config(db, data);
                DbConn = db.DbConn;
                DevInfo = new DevInfo((Config)Configuration, DbConn);
            }

            public IConfiguration Configuration { get; }
            public IDbConnectionModul DbConn { get; }
            public IDevInfo DevInfo { get; }
            public void Initialize() { }
        }

        /// <summary>
        /// RunApplication does nothing, so a controller built with it shows no window.
        /// </summary>
        private class NoViewGenerator : ViewGeneratorBase
        {
            public override void RunApplication(object dm) { }
        }

        /// <summary>
        /// Without a view generator the controller gets a NoViewGenerator; its notifications are
        /// recorded into notes.
        /// </summary>
        private ControllerHDB NewController(ViewGeneratorBase vg = null)
        {
            var ctrl = new ControllerHDB(new Adapter(db, data), vg ?? new NoViewGenerator());
            ctrl.OnNotifyChange += (s, e) => notes.Add(e);
            return ctrl;
        }

        /// <summary>
        /// Builds a new controller on each call and returns its "HDB" module cast to DataModuleHdb.
        /// </summary>
        private DataModuleHdb NewModule() => (DataModuleHdb)NewController().DataProvider.GetDataModul("HDB");

        /// <summary>The plants the filters select, reloaded as the window does (Clear, then the list).</summary>
        private static string[] Plants(DataModuleHdb dm)
        {
            // Clear comes first so KesselListe reads again with the current filters; each plant
            // becomes "Objekt/Bezeichnung" and the list is sorted, so assertions do not depend on
            // the order the list returns.
            dm.Clear();
            return dm.KesselListe(dm.GisCheckState).Select(k => k.Objekt + "/" + k.Bezeichnung).OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// The plants of a company through the data module's own export client (HdbCsv) and its
        /// per-plant sync (lock, client, store): the client is connected as ConnectToWebService
        /// does after its file dialog (mode, the region's land factory, the file with its header).
        /// </summary>
        private string Export(ControllerHDB ctrl, short firma, HdbBase.SyncModus mode)
        {
            var dm = (DataModuleHdb)ctrl.DataProvider.GetDataModul("HDB");
            var stamm = (IHdbStamm)ctrl.DataProvider.GetDataModul("HdbStamm");
            // Company, mode and both GIS states are set before Clear and KesselListe, so the list
            // holds every plant of the company whatever its GIS check.
            dm.Firma = firma;
            dm.SyncMode = mode;
            dm.GisCheckState = DataModuleHdb.GisCheckStateType.Both;
            dm.Clear();
            var plants = dm.KesselListe(dm.GisCheckState);

            const BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
            // HdbCsv is created through its non-public constructor with the HdbStamm module.
            var hdb = (HdbCsv)Activator.CreateInstance(typeof(HdbCsv), priv, null, new object[] { stamm }, null);
            // The sync mode is written into HdbBase's private field, the field the client itself
            // reads.
            typeof(HdbBase).GetField("syncMode", priv).SetValue(hdb, mode);
            // The land factory is created with the company's access data from GetZugangsdaten and
            // the HdbStamm module.
            var factory = Activator.CreateInstance(typeof(HdbCsv).Assembly.GetType("HDB.Engine.HdbHandler.HdbCsvLandFactory"),
                priv | BindingFlags.Public, null, new object[] { stamm.GetZugangsdaten(firma), stamm }, null);
            typeof(HdbCsv).GetField("landFactory", priv).SetValue(hdb, factory);
            // For example company 2 in mode Beides writes export_2_Beides.csv into the data
            // folder.
            string file = Path.Combine(data, "export_" + firma + "_" + mode + ".csv");
            var encoding = Encoding.GetEncoding("ISO-8859-1");
            // The writer uses ISO-8859-1 with AutoFlush, and the file is read back with the same
            // encoding so umlauts such as in "Nennwärmeleistung" compare equal.
            typeof(HdbCsv).GetField("streamWriter", priv).SetValue(hdb, new StreamWriter(file, false, encoding) { AutoFlush = true });
            hdb.AddHeader();
            // The module observes the client and becomes its private hdb client, so SyncAnlage
            // writes through this HdbCsv.
            hdb.RegisterObserver(dm);
            typeof(DataModuleHdb).GetField("hdb", priv).SetValue(dm, hdb);
            // SyncAnlage is private; it is called once per listed plant, and FinishSync runs only
            // after all plants, before the file is read.
            var sync = typeof(DataModuleHdb).GetMethod("SyncAnlage", priv);
            foreach (var plant in plants)
                sync.Invoke(dm, new object[] { plant });
            hdb.FinishSync();
            return File.ReadAllText(file, encoding);
        }

        private string[] Query(string sql)
        {
            // Rows come from a TableDescription whose select is the given SQL, filled within a
            // transaction of a fresh connection.
            var td = new TableDescription("Q") { SqlSelect = sql };
            var rows = new List<string>();
            using (var conn = db.DbConn.OpenDataConnection())
            using (var tr = conn.GetDataTransaction(true))
            {
                var list = new List<Row>();
                // A failed Fill fails the test with the transaction's last exception message.
                Assert.True(tr.Fill(td, list), tr.LastException?.Message);
                return list.Select(r => r.Text).ToArray();
            }
        }

        private class Row : RecordBase
        {
            public string Text { get; private set; }

            /// <summary>
            /// Called per column, it appends each trimmed value to Text with "|" between columns, a
            /// NULL giving an empty field; ID 601, HDBSTATUS 3 and a NULL HDBERRMESS give "601|3|".
            /// </summary>
            public override bool LoadProperty(System.Data.IDataReader reader, string propName, int index)
            {
                Text = (Text == null ? "" : Text + "|") + (reader.IsDBNull(index) ? "" : reader.GetValue(index).ToString().Trim());
                return true;
            }
        }

        /// <summary>
        /// Exporting company 2 in mode Beides gives a header and one line for B1 with 90 columns;
        /// B2 is left out of the file and its error text is stored in FEUERSTAETTE.
        /// </summary>
        [Fact]
        public void BurgenlandPlantFileListsThePlantsThatKeepTheBurgenlandRules()
        {
            var ctrl = NewController();
            var lines = Export(ctrl, 2, HdbBase.SyncModus.Beides).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal(2, lines.Length);
            var header = lines[0].Split(';');
            var b1 = lines[1].Split(';');
            Assert.Equal(90, header.Length);
            Assert.Equal(new[] { "ID Anlagenbuch", "Anlagenart", "Betreiberin/Betreiber", "Anschrift PLZ" }, header.Take(4));
            Assert.Equal("Nennwärmeleistung lt. TS", header[88]);
            Assert.Equal(90, b1.Length);
            Assert.Equal(new[] { "601", "ZH", "Maria Huber", "7000", "Domgasse 12", "Eisenstadt", "", "Eisenstadt" }, b1.Take(8));
            Assert.Equal("15", b1[88]);
            // ADB_NEUERRICHT "Biomasse" has no code: column 26 falls back to SONST and column 27 names it.
            Assert.Equal(new[] { "SONST", "Biomasse" }, b1.Skip(26).Take(2));
            // B2's plant number has 9 characters, the Burgenland rules ask for 10.
            Assert.Equal(new[] { "601|3|", "602|2|" + "Die Anlagennummer muss mindestens 10 Zeichen lang sein" },
                Query("SELECT ID, HDBSTATUS, HDBERRMESS FROM FEUERSTAETTE WHERE OBJEKT STARTING WITH 'B' ORDER BY ID"));
        }

        /// <summary>
        /// In mode NurMessung the file has 57 columns and one row for the measurement dated ten
        /// days ago, and EMISSION 701 ends with status 3.
        /// </summary>
        [Fact]
        public void BurgenlandTestReportFileListsTheMeasurements()
        {
            var ctrl = NewController();
            var lines = Export(ctrl, 2, HdbBase.SyncModus.NurMessung).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal(2, lines.Length);
            Assert.Equal(57, lines[0].Split(';').Length);
            var m = lines[1].Split(';');
            Assert.Equal(57, m.Length);
            Assert.Equal(new[] { "B123456789", "N", "", "N", "", "J", "108" }, m.Take(7));
            Assert.Equal(DateTime.Today.AddDays(-10).ToString("dd.MM.yyyy"), m[8]);
            Assert.Equal(new[] { "701|3" }, Query("SELECT ID, HDBSTATUS FROM EMISSION WHERE ID=701"));
        }

        /// <summary>
        /// Company 3 gets a file with a header line and one row made of fixed-width fields joined
        /// without separators.
        /// </summary>
        [Fact]
        public void ItalianMeasurementFileHasAFixedWidthRowPerMeasurement()
        {
            var ctrl = NewController();
            var lines = Export(ctrl, 3, HdbBase.SyncModus.NurMessung).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal(new[]
            {
                "Kontrolleur------------5678",
                "004711" + "001" + DateTime.Today.AddDays(-5).ToString("ddMMyyyy") + "1" + "1" + "3" + "096" + "18" + "04.2" + "0034" + "0088"
                    + "09.1" + "05.2" + "000" + "0" + "-00000000"
            }, lines);
        }

        /// <summary>Opens the main window as the program does and keeps what it shows.</summary>
        private class WindowViewGenerator : ViewGeneratorBase
        {
            public object[] Firmen { get; private set; }
            public int Zeilen { get; private set; }
            public string[] Log { get; private set; }

            /// <summary>
            /// The form is shown and DoEvents processes the pending window messages before the
            /// controls are read; the first ComboBox, DataGridView and ListBox in depth-first order
            /// are taken.
            /// </summary>
            public override void RunApplication(object dm)
            {
                using (var form = new FormHdbSync(Ctrl))
                {
                    form.Show();
                    Application.DoEvents();
                    var all = Flatten(form).ToList();
                    Firmen = all.OfType<ComboBox>().First().Items.Cast<object>().ToArray();
                    Zeilen = all.OfType<DataGridView>().First().Rows.Count;
                    Log = all.OfType<ListBox>().First().Items.Cast<object>().Select(i => i.ToString()).ToArray();
                }
            }

            /// <summary>
            /// Lists a control before its children, recursing depth-first through the Controls
            /// collections.
            /// </summary>
            private static IEnumerable<Control> Flatten(Control c) => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Flatten));
        }

        /// <summary>
        /// The company box holds the shorts 2, 3 and 4, the grid shows the two plants of company 2
        /// (B1 and B2), and the log starts empty.
        /// </summary>
        [Fact]
        public void WindowOpensWithTheCompaniesAndThePlantsOfTheFirst()
        {
            var vg = new WindowViewGenerator();
            NewController(vg).RunApplication();

            Assert.Equal(new object[] { (short)2, (short)3, (short)4 }, vg.Firmen);
            Assert.Equal(2, vg.Zeilen);
            Assert.Empty(vg.Log);
        }

        /// <summary>
        /// Each of the four calls answers with a "nicht lizensiert" message, no Start notification
        /// is raised and both Burgenland plants keep HDBSTATUS 1.
        /// </summary>
        [Fact]
        public void SyncFetchAndGisCheckAnswerThatTheModuleIsNotLicensed()
        {
            var dm = NewModule();
            dm.Firma = 2;
            dm.GisCheckState = DataModuleHdb.GisCheckStateType.Both;
            dm.SyncToHdb(DataModuleHdb.GisCheckStateType.Both);
            dm.SyncToHdb(dm.KesselListe(DataModuleHdb.GisCheckStateType.Both).First());
            dm.GetChanges(null, false, 0);
            dm.GisCheckAll();

            Assert.Equal(4, notes.Count(n => n.ChangeId == (int)DataChangeState.Message && ((string)n.Parameter).Contains("nicht lizensiert")));
            Assert.DoesNotContain(notes, n => n.ChangeId == (int)DataChangeState.Start);
            Assert.Equal(new[] { "601|1", "602|1" }, Query("SELECT ID, HDBSTATUS FROM FEUERSTAETTE WHERE OBJEKT STARTING WITH 'B' ORDER BY ID"));
        }

        /// <summary>
        /// For company 4 the module's client is an HdbNoe, and SetDebug switches that client's
        /// DebugMode both ways.
        /// </summary>
        [Fact]
        public void DebugSwitchSetsTheModeOfTheCompanysClient()
        {
            var dm = NewModule();
            dm.Firma = 4;
            dm.SetDebug(HdbBase.DebugModeType.Debug);
            var hdb = (HdbBase)typeof(DataModuleHdb).GetField("hdb", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dm);
            Assert.IsType<HdbNoe>(hdb);
            Assert.Equal(HdbBase.DebugModeType.Debug, hdb.DebugMode);

            dm.SetDebug(HdbBase.DebugModeType.NoDebug);
            Assert.Equal(HdbBase.DebugModeType.NoDebug, hdb.DebugMode);
        }

        /// <summary>
        /// Attaches a sub-record under the given name through RecordBase's non-public AddSubRecord.
        /// </summary>
        private static void Sub(RecordKessel k, string name, RecordBase sub) =>
            typeof(RecordBase).GetMethod("AddSubRecord", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(k, new object[] { name, sub });

        /// <summary>
        /// Builds a unit with the given running number and door; storey, position, use and the area
        /// of 70.5 are the same for every unit.
        /// </summary>
        private static HDB.Engine.ServiceRefNoe.agwrNutzungseinheitType Einheit(string lfd, string tuer) =>
            new HDB.Engine.ServiceRefNoe.agwrNutzungseinheitType { laufnummer = lfd, tuer = tuer, stock = "1", lage = "links", nutzungsart = "Wohnung", nutzflaeche = 70.5m };

        /// <summary>Records the views the controller is asked for.</summary>
        private class RecordingViewGenerator : NoViewGenerator
        {
            public List<int> Views { get; } = new List<int>();

            /// <summary>
            /// Records each requested view type and returns null, so no view is created.
            /// </summary>
            protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
            {
                Views.Add(viewType);
                return null;
            }
        }

        [Fact]
        public void AgwrUnitIsTakenWhenOnlyOneFitsElseTheUserIsAsked()
        {
            var vg = new RecordingViewGenerator();
            var ctrl = NewController(vg);
            var agwr = (DMAgwr)ctrl.DataProvider.GetDataModul("AGWR");

            // Builds a plant with an empty OBJEKT and a PARTEI on stair 1 with the given door, and
            // a successful response with one building on stair 1 holding the given units.
            HdbSyncState State(string tuer, params HDB.Engine.ServiceRefNoe.agwrNutzungseinheitType[] einheiten)
            {
                var k = new RecordKessel();
                Sub(k, "OBJEKT", new ValreVio.EObjekt());
                Sub(k, "PARTEI", new ValreVio.EPartei { Stiege = "1", Wgsnr = tuer });
                var response = new HDB.Engine.ServiceRefNoe.agwrResponse
                {
                    success = true,
                    gebaeude = new[] { new HDB.Engine.ServiceRefNoe.agwrGebaeudeType { adresscode = "A1", objektnummer = "OB7", subcode = "S1", stiege = "1", nutzungseinheiten = einheiten } }
                };
                return new HdbSyncState { Kessel = k, Response = response };
            }

            // With a single unit it is taken even though its door 5 differs from the plant's door
            // 9, with object number OB7 and area 70.5.
            var einzige = State("9", Einheit("0001", "5"));
            agwr.CheckAgwrResponse(einzige);
            Assert.Equal("0001", einzige.Kessel.Agwrlfdnr);
            Assert.Equal("OB7", einzige.Kessel.Objektdaten.Agwrobjnr);
            Assert.Equal(70.5f, einzige.Kessel.Agwrnutzflaeche);
            Assert.True(agwr.Nutzungseinheiten.Single().NurEineVorhanden);
            Assert.Equal(HdbSyncResult.Hdb, einzige.Ok);

            // With two units the one whose door 6 matches the plant's door is taken (0002) without
            // asking for a view.
            var passend = State("6", Einheit("0001", "5"), Einheit("0002", "6"));
            agwr.CheckAgwrResponse(passend);
            Assert.Equal("0002", passend.Kessel.Agwrlfdnr);
            Assert.Empty(vg.Views);

            // Door 7 matches neither unit, so no number is set and view 13 is requested;
            // SelectNutzungFlaeche(88) then sets the area and the result becomes Beldadex.
            var offen = State("7", Einheit("0001", "5"), Einheit("0002", "6"));
            agwr.CheckAgwrResponse(offen);
            Assert.Null(offen.Kessel.Agwrlfdnr);
            Assert.Equal(new[] { 13 }, vg.Views);
            agwr.SelectNutzungFlaeche(88);
            Assert.Equal(88f, offen.Kessel.Agwrnutzflaeche);
            Assert.Equal(HdbSyncResult.Beldadex, offen.Ok);
        }

        [Fact]
        public void StandortIsBuiltFromThePlantsAddressAndKeepsContactsMarkedKeep()
        {
            var ctrl = NewController();
            var dm = (DataModuleHdb)ctrl.DataProvider.GetDataModul("HDB");
            dm.Firma = 2;
            dm.GisCheckState = DataModuleHdb.GisCheckStateType.Both;
            var b1 = dm.KesselListe(dm.GisCheckState).Single(k => k.Objekt == "B1");

            // Without an existing location, the location is built from B1's address and resident,
            // with no verfuegungsberechtigter.
            var standort = HDB.Engine.Helper.StandortHandler.CreateStandort<HDB.Engine.ServiceRefNoe.standortType, HDB.Engine.ServiceRefNoe.kontaktType>(b1, null);
            Assert.Equal(new[] { "7000", "Eisenstadt", "Domgasse", "12", "Eisenstadt", "10101" },
                new[] { standort.plz, standort.ort, standort.strasse, standort.hausnummer, standort.gemeinde, standort.gemeindekennziffer });
            Assert.Equal(new[] { "Maria", "Huber", "12" },
                new[] { standort.eigentuemer.vorname, standort.eigentuemer.nachname, standort.eigentuemer.hausnummer });
            Assert.Null(standort.verfuegungsberechtigter);

            // An HDB contact whose update role is KEEP is kept as the same object, and the
            // existing giscode is kept too.
            var hdbKontakt = new HDB.Engine.ServiceRefNoe.kontaktType
            {
                nachname = "Huber-Berger", strasse = "Domgasse", hausnummer = "12a", plz = "7000", ort = "Eisenstadt",
                aktualisierung = new HDB.Engine.ServiceRefNoe.kontaktTypeAktualisierung { rolle = "KEEP" }
            };
            var vorhanden = new HDB.Engine.ServiceRefNoe.standortType { giscode = "1-2-3", eigentuemer = hdbKontakt };
            standort = HDB.Engine.Helper.StandortHandler.CreateStandort<HDB.Engine.ServiceRefNoe.standortType, HDB.Engine.ServiceRefNoe.kontaktType>(b1, vorhanden);
            Assert.Same(hdbKontakt, standort.eigentuemer);
            Assert.Equal("1-2-3", standort.giscode);

            // TakeHdbAdresse copies the HDB contact's name and house number onto the resident and
            // marks it updated.
            HDB.Engine.Helper.StandortHandler.TakeHdbAdresse(b1.Bewohner, hdbKontakt);
            Assert.Equal(new[] { "Huber-Berger", "12a" }, new[] { b1.Bewohner.Name1, b1.Bewohner.Hausnr });
            Assert.True(b1.Bewohner.Updated);

            // Stored, the taken address is the resident of the year that the plant list reads.
            using (var conn = db.DbConn.OpenDataConnection())
            using (var tr = conn.GetDataTransaction(false))
                new HDB.Engine.Helper.DMStoreKessel(ctrl).PostKessel(tr, b1);
            dm.Clear();
            Assert.Equal("Huber-Berger", dm.KesselListe(dm.GisCheckState).Single(k => k.Objekt == "B1").Bewohner.Name1);
        }

        [Fact]
        public void PlantsAreListedByEachFilter()
        {
            var dm = NewModule();
            dm.Firma = 2;
            dm.VonDatum = DateTime.Today.AddDays(-30);
            dm.BisDatum = DateTime.Today;
            dm.GisCheckState = DataModuleHdb.GisCheckStateType.Both;
            // With a 30-day range and both GIS states, both Burgenland plants are listed.
            Assert.Equal(new[] { "B1/1", "B2/1" }, Plants(dm));

            dm.NurMessungen = true;
            // NurMessungen keeps only B1, whose measurement is ten days old; moving the start to
            // five days ago drops it as well.
            Assert.Equal(new[] { "B1/1" }, Plants(dm));
            dm.VonDatum = DateTime.Today.AddDays(-5);
            Assert.Empty(Plants(dm));

            dm.NurMessungen = false;
            dm.NurKessel = true;
            // With NurKessel, no Burgenland plant is GIS-checked, so GisChecked lists none and
            // NotGisChecked lists both.
            dm.GisCheckState = DataModuleHdb.GisCheckStateType.GisChecked;
            Assert.Empty(Plants(dm));
            dm.GisCheckState = DataModuleHdb.GisCheckStateType.NotGisChecked;
            Assert.Equal(new[] { "B1/1", "B2/1" }, Plants(dm));

            // The object range B2 to B2 keeps only B2.
            dm.VonObjekt = "B2";
            dm.BisObjekt = "B2";
            Assert.Equal(new[] { "B2/1" }, Plants(dm));

            // Company 3 with the object range cleared lists its single plant I1.
            dm.Firma = 3;
            dm.VonObjekt = dm.BisObjekt = null;
            Assert.Equal(new[] { "I1/1" }, Plants(dm));
        }
    }
}
