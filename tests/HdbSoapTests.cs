using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using HDB.Controller;
using HDB.Engine;
using HDB.Engine.HdbClients;
using HDB.Engine.HdbInterfaces;
using HDB.Engine.ServiceRefNoe;
using HdbServices;
using WNClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The SOAP sync with the regional heating databases through DataModuleHdb's own clients
    /// against the stand-ins of stubs/HdbServices (behind the licence check: the module's own
    /// connect, per-plant sync and change loading), on the sample plus tools/hdb_soap_sample.sql.
    /// </summary>
    public partial class HdbTests
    {
        private const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>The companies and plants of tools/hdb_soap_sample.sql (Lower Austria, Salzburg, Styria).</summary>
        private void LoadSample()
        {
            Run("isql-fb", $"-q -b -ch UTF8 -user SYSDBA -password {db.Params.Password} localhost:{db.Params.DbFile} -i {Path.Combine(Root, "tools", "hdb_soap_sample.sql")}");
        }

        /// <summary>A stand-in on a free port, the module's endpoint setting pointed at it.</summary>
        private static HdbService StartService(HdbService.Region region, string user, string password)
        {
            var service = new HdbService(region, user, password);
            service.Start();
            if (region == HdbService.Region.Noe) HdbEndpoints.Noe = service.Url;
            else if (region == HdbService.Region.Sbg) HdbEndpoints.Sbg = service.Url;
            else HdbEndpoints.Stmk = service.Url;
            return service;
        }

        private static string Root
        {
            get
            {
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "tools", "hdb_sample.sql")))
                    root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
                return root;
            }
        }

        private static void Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, err);
        }

        /// <summary>Answers the sync's questions (views 13, 15, -22) as a user would and keeps which were asked.</summary>
        private class Antworten : ViewGeneratorBase, IViewBase
        {
            public readonly Dictionary<int, Action<ControllerBase>> Antwort = new Dictionary<int, Action<ControllerBase>>();
            public readonly List<int> Gefragt = new List<int>();
            private int view;

            public override void RunApplication(object dm) { }

            protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
            {
                Gefragt.Add(viewType);
                view = viewType;
                return this;
            }

            public bool ShowDlg()
            {
                Antwort[view](Ctrl);
                return true;
            }

            public void Show() { }

            public void Close() { }

            public void ShowForResult(object context, int request) { }
        }

        /// <summary>The value of a path of child elements ("a/b") of what a stand-in holds.</summary>
        private static string V(XElement e, string path) => path.Split('/').Aggregate(e, (x, n) => x?.Element(n))?.Value;

        private static T Call<T>(object o, string method, params object[] args) =>
            (T)o.GetType().GetMethod(method, Priv).Invoke(o, args);

        /// <summary>Connects the module's client for its company (ConnectToHdb) as the guarded jobs do.</summary>
        private static bool Connect(DataModuleHdb dm) => Call<bool>(dm, "ConnectToHdb", dm.SyncMode);

        private static HdbBase Client(DataModuleHdb dm) => (HdbBase)typeof(DataModuleHdb).GetField("hdb", Priv).GetValue(dm);

        /// <summary>SyncToHdb behind the licence check: connect, SyncAnlage per listed plant, FinishSync.</summary>
        private void Upload(DataModuleHdb dm, short firma, string objekt = null)
        {
            dm.Firma = firma;
            dm.GisCheckState = DataModuleHdb.GisCheckStateType.Both;
            dm.SyncMode = HdbBase.SyncModus.Beides;
            dm.Clear();
            Assert.True(Connect(dm), string.Join("\n", Texte()));
            foreach (var plant in dm.KesselListe(dm.GisCheckState).Where(k => objekt == null || k.Objekt == objekt))
                Call<object>(dm, "SyncAnlage", plant);
            Call<object>(dm, "FinishSync");
        }

        private IEnumerable<string> Texte() => notes.Where(n => n.ChangeId == (int)DataChangeState.Status || n.ChangeId == (int)DataChangeState.Message)
            .Select(n => n.Parameter is HdbSyncState s ? s.Message + " " + s.HdbMessage + " " + s.HdbDetails : n.Parameter?.ToString());

        [Fact]
        public void NoeUploadOfAllPlantsKeepsPlantDataSheetAndMeasurementsAndWritesTheLocalStatus()
        {
            using (var service = NoeMitAnlagen(out var dm))
            {
                Assert.Equal(new[] { "3100-0001", "3100-0002" }, service.Anlagen.Keys.OrderBy(k => k));
                var n1 = service.Anlagen["3100-0001"];
                Assert.NotNull(n1.Datenblatt);
                Assert.Single(n1.Messungen);
                // The Lower Austria requests: fuel kind, measuring interval in years, the test report's values (CO and NOx in mg/m³).
                Assert.Equal(new[] { "fest", "1", "15" }, new[] { V(n1.Daten, "brennstoff"), V(n1.Daten, "termine/messintervall"), V(n1.Daten, "nennleistung/Value") });
                Assert.Equal(new[] { "wiederkehrend", "330", "7.10", "87.5", "112.70", "0" }, new[] { "anlass", "messgeraetnummer",
                    "messwerte/abgasverlust/beurteilungswert/Value", "messwerte/cogehalt/beurteilungswert/Value", "messwerte/noxgehalt/beurteilungswert/Value",
                    "messwerte/russzahl/beurteilungswert" }.Select(x => V(n1.Messungen[0], x)));
                Assert.Equal(new[] { "611|3|", "612|3|" }, Query("SELECT ID, HDBSTATUS, HDBERRMESS FROM FEUERSTAETTE WHERE OBJEKT STARTING WITH 'N' ORDER BY ID"));
                Assert.Equal(new[] { "711|3" }, Query("SELECT ID, HDBSTATUS FROM EMISSION WHERE ID=711"));
            }
        }

        [Fact]
        public void NoePlantEnteredInTheDatabaseFirstKeepsItsRow()
        {
            using (var service = NoeMitAnlagen(out var dm))
            {
                // Entered in the heating database first: locally not yet synced. Its data sheet is merged in before it is sent.
                Sql("UPDATE FEUERSTAETTE SET HDBDATUM=NULL, HDBSTATUS=1, HDBERRMESS=NULL WHERE ID=611;");
                Upload(dm, 4, "N1");
                Assert.Equal(new[] { "611|3100-0001|3" }, Query("SELECT ID, ANLNR, HDBSTATUS FROM FEUERSTAETTE WHERE ID=611"));
            }
        }

        [Fact]
        public void NoeMeasurementNotOkFlagsTheCoDefectByItsMgValue()
        {
            using (var service = NoeMitAnlagen(out var dm))
            {
                // 600 ppm CO at 8 % O2: 462 ppm, 577 mg/m³ at the pellets' 11 %; their limit is 500 mg/m³.
                Sql("UPDATE EMISSION SET HDBSTATUS=1, OK='N', EM_CO=600 WHERE ID=711;");
                Upload(dm, 4, "N1");
                Assert.Equal("true", V(service.Anlagen["3100-0001"].Messungen.Last(), "maengel/luftreinhaltung/coemission"));
            }
        }

        /// <summary>Uploads company 4's plants to a fresh Lower Austria stand-in (AGWR: one unit per house).</summary>
        private HdbService NoeMitAnlagen(out DataModuleHdb dm)
        {
            LoadSample();
            var service = StartService(HdbService.Region.Noe, "noe", "noe");
            service.AddGisAdresse("3100", "St. Pölten", "Rathausplatz", "3", "30201-1010-3", "30201");
            service.AddGisAdresse("3100", "St. Pölten", "Rathausplatz", "5", "30201-1010-5", "30201");
            dm = NewModule();
            service.AddGebaeude("3100", "Rathausplatz", "3", "1001", "1;1;EG;links;Wohnung;140");
            service.AddGebaeude("3100", "Rathausplatz", "5", "1002", "1;1;EG;rechts;Wohnung;90");
            Upload(dm, 4);
            return service;
        }

        /// <summary>GetChanges behind the licence check: connect, the client's changes, matched to the local plants.</summary>
        private static List<HdbChanges> Changes(DataModuleHdb dm, DateTime? ab)
        {
            Assert.True(Connect(dm));
            var changes = Client(dm).GetChanges(ab, 0);
            typeof(DataModuleHdb).GetField("changes", Priv).SetValue(dm, changes);
            Call<object>(dm, "LoadKesselToChanges", changes, false);
            return changes;
        }

        /// <summary>Another party changes a plant in the heating database: its operating status.</summary>
        private static void Extern(HdbService service, string nr, string status)
        {
            var a = service.Anlagen[nr];
            a.Daten.Element("status").Value = status;
            a.Zeitpunkt = DateTime.Now.AddSeconds(1);
        }

        [Fact]
        public void NoeChangesSinceADateAreMatchedToTheLocalPlants()
        {
            using (var service = NoeMitAnlagen(out var dm))
            {
                Extern(service, "3100-0002", "6");

                var changes = Changes(dm, DateTime.Today.AddDays(-1));
                Assert.Equal(new[] { "3100-0001:N1", "3100-0002:N2" }, changes.Select(c => c.Anlagennummer + ":" + c.Objektnr).OrderBy(t => t));
                Assert.Equal(new[] { "3100-0002" }, dm.GetChangeList(false, true, false, false).Select(c => c.Anlagennummer));
                Assert.Equal(new[] { "3100-0001" }, dm.GetChangeList(false, false, true, false).Select(c => c.Anlagennummer));
            }
        }

        [Fact]
        public void NoeChangesAreWrittenBackIntoTheLocalPlants()
        {
            using (var service = NoeMitAnlagen(out var dm))
            {
                // A separate burner; no own warm-water preparation.
                Sql("UPDATE FEUERSTAETTE SET BRENNERHERSTELLER='Weishaupt', V_TYPE='WL5', HDBSTATUS=1 WHERE ID=611;");
                Upload(dm, 4, "N1");
                Extern(service, "3100-0001", "6");
                Extern(service, "3100-0002", "7");
                var changes = Changes(dm, DateTime.Today.AddDays(-1));

                // The selected (changed) ones, as WriteBack does behind its licence check.
                using (var conn = db.DbConn.OpenDataConnection())
                using (var tr = conn.GetDataTransaction(false))
                {
                    var change = dm.GetChangeList(false, true, false, false).Single(c => c.Anlagennummer == "3100-0001");
                    change.AnlageVorhanden = true;
                    Call<object>(dm, "InternalWriteBack", change, tr);
                    Assert.True(change.Ok, change.ErrorMess);
                }
                // A single one.
                var single = changes.Single(c => c.Anlagennummer == "3100-0002");
                dm.WriteBackSingle(single);
                Assert.True(single.Ok, single.ErrorMess);

                Assert.Equal(new[] { "611|6|3", "612|7|3" }, Query("SELECT ID, ANLAGENSTATUS, HDBSTATUS FROM FEUERSTAETTE WHERE OBJEKT STARTING WITH 'N' ORDER BY ID"));
                // The data sheet read back gives the burner and the warm water as they were sent.
                Assert.Equal(new[] { "Weishaupt|WL5|" }, Query("SELECT BRENNERHERSTELLER, V_TYPE, STRINGFELD FROM FEUERSTAETTE WHERE ID=611"));
            }
        }

        /// <summary>GisCheckAll behind the licence check: the module's sync of each change not yet address-checked.</summary>
        private static void GisCheckAll(DataModuleHdb dm, List<HdbChanges> changes)
        {
            foreach (var change in changes.Where(c => !c.Adresscheck && c.Feuerstaette != null))
                Call<object>(dm, "SyncAnlage", change.Feuerstaette);
        }

        [Fact]
        public void SbgUploadOfOnePlantAndStmkGisCheckOfAllPlants()
        {
            // Under Mono the client endpoints of App.config (the Salzburg and Styria bindings) are
            // gone once a sync has loaded measurements, so both regional clients are made first.
            LoadSample();
            using (var sbg = StartService(HdbService.Region.Sbg, "sbg", "sbg"))
            using (var stmk = StartService(HdbService.Region.Stmk, "stmk", "stmk"))
            {
                sbg.AddGisAdresse("5020", "Salzburg", "Getreidegasse", "9", "50101-3000-9", "50101");
                var dmSbg = NewModule();
                dmSbg.Firma = 5;
                Assert.True(Connect(dmSbg));
                // The Styrian address is not in the GIS register: the user saves it unchecked.
                var vg = new Antworten();
                vg.Antwort[-22] = c => ((DataModuleHdb)c.DataProvider.GetDataModul("HDB")).SetGisAdress(null, false, false);
                var dm = (DataModuleHdb)NewController(vg).DataProvider.GetDataModul("HDB");
                dm.Firma = 6;
                Assert.True(Connect(dm));

                // A measurement whose consumption is given without unit.
                Sql("INSERT INTO EMISSION (ID, OBJEKT, FEUERSTAETTE, DATUM, PRUEFER, ANLASS, HDBSTATUS, EM_ABGASTEMP, EM_HEIZRAUMTEMP, EM_O2, EM_CO2, EM_CO, EM_NOX, "
                    + "EM_RUSSZAHL, VERLUST, OK, MESSGERAET1, FREI1, FREI2) VALUES (713, 'S1', '1', CURRENT_DATE, 801, 'wiederkehrend', '1', 110, 20, 8.0, 9.4, 70, 55, 0, 7.1, 'J', 1, 'EG', '1500');");
                Upload(dmSbg, 5, "S1");
                Assert.NotNull(sbg.Anlagen.Values.Single().Datenblatt);
                // 1500 with the unit of natural gas.
                Assert.Equal("1500m3", V(sbg.Anlagen.Values.Single().Messungen.Single(), "brennstoffe/verbrauch"));
                // The Salzburg request: fuel kind, customer number, the data sheet's fuel list.
                Assert.Equal(new[] { "gasfoermig", "S1/1", "erdgas" }, new[] { V(sbg.Anlagen.Values.Single().Daten, "brennstoff"),
                    V(sbg.Anlagen.Values.Single().Daten, "kundennummer"), V(sbg.Anlagen.Values.Single().Datenblatt, "heizkessel/brennstoffe") });
                Assert.Equal(new[] { "613|3|" }, Query("SELECT ID, HDBSTATUS, HDBERRMESS FROM FEUERSTAETTE WHERE OBJEKT='S1'"));

                // Read-only debug mode: the plant is searched, nothing is saved there or here, the sync runs through.
                Sql("UPDATE FEUERSTAETTE SET HDBSTATUS='1' WHERE ID=613;");
                dmSbg.SetDebug(HdbBase.DebugModeType.ReadOnly);
                int aufrufe = sbg.Aufrufe.Count;
                notes.Clear();
                Upload(dmSbg, 5, "S1");
                Assert.Equal(new[] { "anlage" }, sbg.Aufrufe.Skip(aufrufe).Distinct());
                Assert.Contains(Texte(), t => t.StartsWith("Datenblatt wurde gespeichert"));
                Assert.Equal(new[] { "613|1|" }, Query("SELECT ID, HDBSTATUS, HDBERRMESS FROM FEUERSTAETTE WHERE OBJEKT='S1'"));

                Upload(dm, 6);
                Assert.Equal(new[] { -22 }, vg.Gefragt);
                var t1 = stmk.Anlagen.Values.Single();
                Assert.NotNull(t1.Datenblatt);
                string nr = t1.Daten.Element("anlagennummer").Value;
                Assert.Equal(new[] { "614|6|" + nr }, Query("SELECT ID, HDBSTATUS, ANLNR FROM FEUERSTAETTE WHERE OBJEKT='T1'"));

                // The GIS register learns the address; the plants without GIS code are checked again.
                stmk.AddGisAdresse("8010", "Graz", "Herrengasse", "16", "60101-2040-16", "60101");
                var changes = Changes(dm, null);
                Assert.Equal(new[] { nr + ":T1" }, changes.Select(c => c.Anlagennummer + ":" + c.Objektnr));
                GisCheckAll(dm, changes);

                Assert.Equal("60101-2040-16", t1.Daten.Element("standort").Element("giscode").Value);
                Assert.Equal(new[] { "614|3|60101" }, Query("SELECT ID, HDBSTATUS, GWZ1 FROM FEUERSTAETTE WHERE OBJEKT='T1'"));
            }
        }

        private void Sql(string sql)
        {
            string file = Path.Combine(db.Folder, "change.sql");
            File.WriteAllText(file, sql + "\nCOMMIT;\n");
            Run("isql-fb", $"-q -b -ch UTF8 -user SYSDBA -password {db.Params.Password} localhost:{db.Params.DbFile} -i {file}");
        }

        [Fact]
        public void NoeAgwrUnitGisAddressAndOwnerQuestionsReachTheirDialogsAndTheAnswersGoOn()
        {
            LoadSample();
            using (var service = StartService(HdbService.Region.Noe, "noe", "noe"))
            {
                service.AddGisAdresse("3100", "St. Pölten", "Rathausplatz", "3", "30201-1010-3", "30201");
                service.AddGisAdresse("3100", "St. Pölten", "Rathausplatz", "5-7", "30201-1010-5", "30201");
                service.AddGebaeude("3100", "Rathausplatz", "3", "1001", "1;1;EG;links;Wohnung;60", "2;2;01;rechts;Wohnung;80");
                service.AddGebaeude("3100", "Rathausplatz", "5-7", "1002", "1;1;EG;rechts;Wohnung;90");
                var vg = new Antworten();
                // N1's building has two units: the user takes the second.
                vg.Antwort[13] = c =>
                {
                    var agwr = (DMAgwr)c.DataProvider.GetDataModul("AGWR");
                    agwr.SelectNutzung(agwr.Nutzungseinheiten[1]);
                };
                // N2's house number 5 is not in the GIS register: the user takes the register's 5-7.
                vg.Antwort[-22] = c =>
                {
                    var hdb = (DataModuleHdb)c.DataProvider.GetDataModul("HDB");
                    hdb.SetGisAdress(((IAnlageSpeichernResponse)hdb.SyncState.Response).adresse.Single(a => a.hausnummer == "5-7"), false, true);
                };
                // The owner was changed in the heating database: the user keeps the local one.
                vg.Antwort[15] = c =>
                {
                    var state = ((DataModuleHdb)c.DataProvider.GetDataModul("HDB")).SyncState;
                    state.GisAdress.eigentuemer.aktualisierung.rolle = "KEEP";
                    state.Ok = HdbSyncResult.Beldadex;
                };
                var dm = (DataModuleHdb)NewController(vg).DataProvider.GetDataModul("HDB");

                Upload(dm, 4);
                Assert.Equal(new[] { 13, -22 }, vg.Gefragt);
                Assert.Equal("2", service.Anlagen["3100-0001"].Daten.Element("standort").Element("nutzungseinheitenlaufnummer").Value);
                Assert.Equal("30201-1010-5", service.Anlagen["3100-0002"].Daten.Element("standort").Element("giscode").Value);
                Assert.Equal(new[] { "611|3|2", "612|3|1" }, Query("SELECT ID, HDBSTATUS, AGWRLFDNR FROM FEUERSTAETTE WHERE OBJEKT STARTING WITH 'N' ORDER BY ID"));

                // Another party changes N1's owner; N1 is changed here too and sent again.
                var standort = service.Anlagen["3100-0001"].Daten.Element("standort");
                standort.Element("eigentuemer")?.Remove();
                var eigentuemer = new XElement("eigentuemer", new XElement("anrede", "Herr"), new XElement("vorname", "Peter"), new XElement("nachname", "Neumann"),
                    new XElement("aktualisierung", new XElement("name", "Gemeinde St. Pölten"), new XElement("rolle", "Behörde"), new XElement("zeitpunkt", DateTime.Now.ToString("s"))));
                var nach = standort.Element("nutzungseinheitenlaufnummer");
                if (nach != null) nach.AddBeforeSelf(eigentuemer); else standort.Add(eigentuemer);
                Sql("UPDATE FEUERSTAETTE SET HDBSTATUS='1' WHERE ID=611;");
                Upload(dm, 4, "N1");

                Assert.Equal(new[] { 13, -22, 15 }, vg.Gefragt);
                Assert.Equal(new[] { "611|3" }, Query("SELECT ID, HDBSTATUS FROM FEUERSTAETTE WHERE ID=611"));
            }
        }

        [Fact]
        public void WrongPasswordAndUnreachableServiceGiveTheProgramsErrorTexts()
        {
            LoadSample();
            var service = StartService(HdbService.Region.Noe, "noe", "anderes");
            var dm = NewModule();
            Upload(dm, 4, "N1");
            Assert.Empty(service.Anlagen);
            var falsch = Query("SELECT HDBSTATUS, HDBERRMESS FROM FEUERSTAETTE WHERE ID=611").Single();

            service.Dispose();
            Sql("UPDATE FEUERSTAETTE SET HDBSTATUS='1', HDBERRMESS=NULL WHERE ID=611;");
            Upload(dm, 4, "N1");
            var weg = Query("SELECT HDBSTATUS, HDBERRMESS FROM FEUERSTAETTE WHERE ID=611").Single();

            Assert.StartsWith("2|FEHLER(Feuerstaette laden): ", falsch);
            Assert.Contains("401", falsch);
            Assert.StartsWith("2|FEHLER(Feuerstaette laden): ", weg);
            Assert.DoesNotContain("401", weg);
        }

        [Fact]
        public void NoeFuelListAndWarmWaterSystemsAreWrittenAsTheyAreRead()
        {
            var liste = HdbConvertNoe.ConvertBrennstoffliste("PL;HS;Stroh", out string sonstiger);
            Assert.Equal(new[] { energietraegerType.pellets, energietraegerType.hackschnitzel, energietraegerType.sonstiges }, liste);
            Assert.Equal("Stroh", sonstiger);
            Assert.Equal("PL;HS;Stroh;", HdbConvertNoe.ConvertBrennstoffliste(liste, sonstiger));

            var warmwasser = new anlageDatenblattTypeHeizkesselWarmwasserbereitungsanlagen
            {
                thermischesolaranlage = true, thermischesolaranlageSpecified = true,
                eheizpatrone = true, eheizpatroneSpecified = true,
                sonstiges = "Boiler"
            };
            Assert.Equal("Solaranlage;E-Heizpatrone;Sonstiges;Boiler", HdbConvertNoe.ConvertWarmwasser(warmwasser));
            // A data sheet with warm-water preparation and no systems listed.
            Assert.Equal("", HdbConvertNoe.ConvertWarmwasser(null));
        }
    }
}
