/*
 * Drives FillPDF end to end through ControllerPdfManager. Each test gets a new DbFixture, fills it
 * with the sample SQL through isql-fb and generates the sample templates with a Python script into
 * a data folder. It then builds the controller over that folder with a view generator that only
 * records which views are asked for. The tests work through the view models the controller hands
 * out by id, such as templates, form structure, search, boiler, person, party and defect dialogs.
 * They check the written PDFs, the database rows and the notifications raised. Dispose releases
 * the PipeHandler data module, whose pipe named FillPDF one test writes to.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JALVORO.Config;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using PDF.Controller;
using PDF.Engine;
using PDF.Engine.DataModuls;
using PDF.Parser.Interfaces;
using PDF.Parser.Parser;
using PDF.Records.EntityEnhanced;
using PDF.Parser.Frm.Formfields;
using PDF.View;
using PDF.View.ParserControls;
using PDF.Engine.FunctionHandler;
using QuaneNo.Records.Anlage.EntityEnhanced;
using ScriptEngine;
using PDF.ViewModel;
using ValreVio;
using WNClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FillPDF's jobs through ControllerPdfManager and its view models against a fresh database
    /// with the sample data and the sample templates (tools/pdf_sample.sql, tools/pdf_sample.py).
    /// </summary>
    [Collection("FillPDF pipe")]
    public class FillPdfTests : IDisposable
    {
        /// <summary>
        /// A new database for each test, as xUnit creates a new instance of the class per test;
        /// Dispose disposes it.
        /// </summary>
        private readonly DbFixture db = new DbFixture();
        private readonly string data;
        /// <summary>
        /// Notifications from the controller, added under a lock as they may come from another
        /// thread; the pipe test polls ToList snapshots of it.
        /// </summary>
        private readonly List<ControllerBase.NotifyChangeEventArgs> notes = new List<ControllerBase.NotifyChangeEventArgs>();
        private readonly RecordingViewGenerator views = new RecordingViewGenerator();
        private readonly ControllerPdfManager ctrl;

        public FillPdfTests()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "tools", "pdf_sample.sql")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            Run("isql-fb", $"-q -b -user SYSDBA -password {db.Params.Password} localhost:{db.Params.DbFile} -i {Path.Combine(root, "tools", "pdf_sample.sql")}");
            data = Path.Combine(db.Folder, "data");
            Run("python3", $"{Path.Combine(root, "tools", "pdf_sample.py")} {Path.Combine(data, "Vorlagen")}");
            Directory.CreateDirectory(Path.Combine(data, "PDFDaten"));
            Directory.CreateDirectory(Path.Combine(data, "PDFErr"));
            // Views go to the recording generator, so no window is opened by the dialog actions.
            ctrl = new ControllerPdfManager(new HdbTests.Adapter(db, data), views);
            ctrl.OnNotifyChange += (s, e) => { lock (notes) notes.Add(e); };
        }

        /// <summary>
        /// The cast yields null when the data module isn't IDisposable, and then only the database
        /// is disposed.
        /// </summary>
        public void Dispose()
        {
            (ctrl.DataProvider.GetDataModul("PipeHandler") as IDisposable)?.Dispose();
            db.Dispose();
        }

        private static void Run(string file, string args)
        {
            // Starts the tool without a shell and reads standard error to its end before waiting,
            // so a full error pipe cannot block the wait; on a non-zero exit that text becomes the
            // failure message.
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, err);
        }

        /// <summary>FillPDF's own view generator; the views asked for are recorded, none is shown.</summary>
        private class RecordingViewGenerator : ViewGeneratorFillPdf
        {
            /// <summary>
            /// View type ids in the order the controller asked for them.
            /// </summary>
            public readonly List<int> Created = new List<int>();
            /// <summary>
            /// The last message passed to ShowMessage, which answers true without showing anything.
            /// </summary>
            public string LastMessage;

            /// <summary>
            /// Every view request is recorded and answered with a NoView.
            /// </summary>
            protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
            {
                Created.Add(viewType);
                return new NoView();
            }

            public override bool ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp)
            {
                LastMessage = message;
                return true;
            }
        }

        /// <summary>
        /// A view that does nothing; ShowDlg returns true as an accepted dialog would.
        /// </summary>
        private class NoView : IViewBase
        {
            public bool ShowDlg() => true;
            public void Show() { }
            public void Close() { }
            public void ShowForResult(object context, int request) { }
        }

        /// <summary>
        /// The template view model, fetched from the controller by id 10011 each time it is read.
        /// </summary>
        private PdfFrmModel Model => (PdfFrmModel)ctrl.GetViewModel(10011);

        /// <summary>
        /// Single throws when no template or more than one template has the name.
        /// </summary>
        private FileInfo Template(string name) => Model.PdfVorlagen.Single(f => f.Name == name);

        private object Scalar(string sql) => db.DbConn.ExecuteScalar(sql);

        /// <summary>
        /// Fails the test when QuickExecuteCommand returns false.
        /// </summary>
        private void Exec(string sql) => Assert.True(db.DbConn.QuickExecuteCommand(new SqlCommand(sql)));

        [Fact]
        public void TemplatesWithFilterAndGrids()
        {
            // The sample templates in their listed order; the filter "Bef" keeps only Befund.pdf;
            // each template has its own master parameters, and a null template gives null.
            Assert.Equal(new[] { "Pruefbericht.frm", "Befund.pdf" }, Model.PdfVorlagen.Select(f => f.Name));
            Assert.Equal(new[] { "Befund.pdf" }, Model.GetFilteredVorlagen("Bef").Select(f => f.Name));
            Assert.Equal(new[] { "OBJEKT", "FEUERSTAETTE" }, Model.GetMasterParams(Template("Befund.pdf")));
            Assert.Equal(new[] { "OBJEKT", "PARTEI" }, Model.GetMasterParams(Template("Pruefbericht.frm")));
            Assert.Null(Model.GetMasterParams(null));
        }

        [Fact]
        public void SearchObjectsByNumberNameAndStreet()
        {
            // The row is inserted with the previous year as Jahr; with it the unfiltered search
            // gives two objects. "gru" matches Gruber of 1002 by name, and "1" with "herren" finds
            // 1001 by number and street.
            Exec("INSERT INTO JAHRESOBJEKTE (NUMMER, OBJEKT, ID, JAHR, NAME1) VALUES ('1001', '1001', 1001, EXTRACT(YEAR FROM CURRENT_DATE) - 1, 'Huber')");
            Assert.Equal(2, Model.Objekt("", "", "").Count);
            Assert.Equal(new[] { "1002" }, Model.Objekt("", "gru", "").Cast<DGObjekt>().Select(o => o.Nummer));
            Assert.Equal(new[] { "1001" }, Model.Objekt("1", "", "herren").Cast<DGObjekt>().Select(o => o.Nummer));
            Assert.Equal(new[] { "F1", "F2" }, Model.FeuerstaetteFromObjekt("1001").Cast<DGFeuerstaette>().Select(f => f.Bezeichnung));
        }

        /// <summary>
        /// Switches the data module to Befund.pdf, picks the one object with the number and fills
        /// the template into PDFDaten; other tests use it to get a filled document and its BEFUND
        /// row.
        /// </summary>
        private ParserFileInfo FillBefund(string nummer)
        {
            var fi = Template("Befund.pdf");
            Model.SwitchDataModul(fi);
            var objekt = Model.Objekt(nummer, "", "").Cast<DGObjekt>().Single();
            return Model.FillPdf(fi, Path.Combine(data, "PDFDaten"), objekt, null);
        }

        [Fact]
        public void FillPdfWritesTheDocumentAndItsBefund()
        {
            // The first fill writes 1.pdf, the name stored as DATEINAME in BEFUND row 1. Its
            // fields carry the object's data and the fireplace F1.
            var result = FillBefund("1002");

            Assert.Equal(ParserSucess.buildSuccess, result.Success);
            var file = Path.Combine(data, "PDFDaten", "1.pdf");
            Assert.Equal(file, result.Destination.ToString());
            var doc = new Xfinium.Pdf.PdfFixedDocument(file);
            Assert.Equal(new object[] { "1002", "Gruber", "Landstrasse", "Linz", "F1" },
                new[] { "OBJEKT", "NAME", "STRASSE", "ORT", "FEUERSTAETTE" }.Select(n => doc.Form.Fields[n].Value));
            Assert.Equal("1002|Befund|PDF|1.pdf", string.Join("|", Scalar("SELECT OBJEKT FROM BEFUND WHERE ID=1"),
                Scalar("SELECT NAME FROM BEFUND WHERE ID=1"), Scalar("SELECT ART FROM BEFUND WHERE ID=1"), Scalar("SELECT DATEINAME FROM BEFUND WHERE ID=1")).Trim());
        }

        [Fact]
        public void FillTakesTheChosenFireplaceWithItsChimneyPartyAndMeasurement()
        {
            // Object 1001 gets a second chimney R2 and party 7103, and fireplace 7302 (F2) is
            // pointed at them; two measurements are added, ID 1 now and ID 2 thirty days earlier.
            Exec("INSERT INTO RAUCHFANG (ID, OBJEKT, BEZEICHNUNG) VALUES (7203, '1001', 'R2')");
            Exec("INSERT INTO PARTEI (ID, OBJEKT, PERSON, LFDNR) VALUES (7103, '1001', 702, 2)");
            Exec("UPDATE FEUERSTAETTE SET RAUCHFANG='R2', PARTEIID=7103 WHERE ID=7302");
            Exec("INSERT INTO EMISSION (ID, OBJEKT, DATUM) VALUES (1, '1001', CURRENT_TIMESTAMP)");
            Exec("INSERT INTO EMISSION (ID, OBJEKT, DATUM) VALUES (2, '1001', CURRENT_TIMESTAMP - 30)");
            var fi = Template("Befund.pdf");
            Model.SwitchDataModul(fi);
            var pdo = (ParserDataObjekt)ctrl.DataProvider.GetDataModul("ParserDataObjekt");
            // A table.field value from the data module as the last fill left it.
            object First(string table, string field) => pdo.GetFieldValue(table + "." + field);

            // Filling from F2 takes F2 and also its chimney R2 and party 7103 rather than those of
            // F1.
            var f2 = Model.FeuerstaetteFromObjekt("1001").Cast<DGFeuerstaette>().Single(f => f.Bezeichnung == "F2");
            var result = Model.FillPdf(fi, Path.Combine(data, "PDFDaten"), f2, null);
            Assert.Equal("F2", new Xfinium.Pdf.PdfFixedDocument(result.Destination.ToString()).Form.Fields["FEUERSTAETTE"].Value);
            Assert.Equal(new object[] { "R2", 7103 }, new[] { First("RAUCHFANG", "BEZEICHNUNG"), First("PARTEI", "PARTEIID") });

            // The record of a pipe order "1;Befund.pdf;1001;7201;7301;2;-;-;7101;-".
            Model.FillPdf(fi, Path.Combine(data, "PDFDaten"), new RecObj { Objekt = "1001", RauchfangId = 7201, FeuerstaetteId = 7301, MessungId = 2, ParteiId = 7101 }, null);
            // With explicit ids the record decides: fireplace 7301 (F1), chimney 7201 (R1), party
            // 7101 and measurement 2, the older one.
            Assert.Equal(new object[] { "F1", "R1", 7101, 2 },
                new[] { First("FEUERSTAETTE", "BEZEICHNUNG"), First("RAUCHFANG", "BEZEICHNUNG"), First("PARTEI", "PARTEIID"), First("MESSUNGEN", "ID") });
        }

        [Fact]
        public void ObjectWithoutDataAndTemplateWithoutConfig()
        {
            var fi = Template("Befund.pdf");
            Model.SwitchDataModul(fi);
            // Without a record the fill stops with NoRecord.
            Assert.Equal(ParserSucess.NoRecord, Model.FillPdf(fi, Path.Combine(data, "PDFDaten"), null, null).Success);

            // Once the template's XML configuration is deleted, the fill fails with an error
            // naming the missing configuration, and no BEFUND row is written.
            File.Delete(Path.Combine(data, "Vorlagen", "Befund.xml"));
            var result = Model.FillPdf(fi, Path.Combine(data, "PDFDaten"), Model.Objekt("1001", "", "").Cast<DGObjekt>().Single(), null);
            Assert.Equal(ParserSucess.buildFailed, result.Success);
            Assert.Contains("Keine Konfiguration", result.ErrorInfo);
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM BEFUND")));
        }

        [Fact]
        public void ReadBackStoresTheFilledPdfsAsBlobs()
        {
            // Reloading the lists lets WriteBlobs see the new 1.pdf. Read-back stores its content
            // in BEFUND.DATEI, deletes the file, logs one success line and leaves BEMERKUNG "ohne
            // Mangel" in the data module.
            FillBefund("1001");
            Model.ReloadLists();

            var log = Model.WriteBlobs(null);

            Assert.Equal("File (1.pdf) wurde erfolgreich übertragen.\n", log);
            Assert.False(File.Exists(Path.Combine(data, "PDFDaten", "1.pdf")));
            Assert.True(Convert.ToInt32(Scalar("SELECT OCTET_LENGTH(DATEI) FROM BEFUND WHERE ID=1")) > 1000);
            var pdo = (ParserDataObjekt)ctrl.DataProvider.GetDataModul("ParserDataObjekt");
            Assert.Equal("ohne Mangel", pdo.Properties["BEMERKUNG"]);
        }

        [Fact]
        public void ReadBackOfAPdfWithoutBefundNumberOrRowGoesToTheErrorFolder()
        {
            // Two copies of the template: fremd.pdf has no number as its name, and 999.pdf names a
            // BEFUND row that doesn't exist. Both are logged as not transferred and end up in
            // PDFErr.
            File.Copy(Template("Befund.pdf").FullName, Path.Combine(data, "PDFDaten", "fremd.pdf"));
            File.Copy(Template("Befund.pdf").FullName, Path.Combine(data, "PDFDaten", "999.pdf"));
            Model.ReloadLists();

            var log = Model.WriteBlobs(null);

            Assert.Contains("(fremd.pdf) wurde nicht übertragen", log);
            Assert.Contains("(999.pdf) wurde nicht übertragen", log);
            Assert.True(File.Exists(Path.Combine(data, "PDFErr", "fremd.pdf")));
            Assert.True(File.Exists(Path.Combine(data, "PDFErr", "999.pdf")));
        }

        [Fact]
        public void FormOpensWithTabsChecksMandatoryFieldsAndStores()
        {
            // The .frm template fills a form instead of a file. FillPdf gives PdfIsFormular, and
            // the FormFormular shows the tabs Allgemein and Dialoge with NAME taken from object
            // 1001.
            var fi = Template("Pruefbericht.frm");
            Model.SwitchDataModul(fi);
            var objekt = Model.Objekt("1001", "", "").Cast<DGObjekt>().Single();
            using (var form = new FormFormular(ctrl))
            {
                Model.SetFrmView(form);
                var result = Model.FillPdf(fi, form, objekt, null);

                Assert.Equal(ParserSucess.PdfIsFormular, result.Success);
                // Show plus DoEvents lets pending window messages run, so the controls exist and
                // are laid out before they are read.
                form.Show();
                Application.DoEvents();
                var tabs = form.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(t => t.Text);
                Assert.Equal(new[] { "Allgemein", "Dialoge" }, tabs);
                var controls = form.GetAllControls();
                Assert.Equal("Huber", controls.Single(c => c.Name == "NAME").Value);
                var frmModel = (FrmStructureModel)ctrl.GetViewModel(10014);
                // BEFUND is mandatory here: MandatoryOk is false until it has a value.
                Assert.False(frmModel.MandatoryOk());
                controls.Single(c => c.Name == "BEFUND").Value = "Anlage in Ordnung";
                Assert.True(frmModel.MandatoryOk());

                // The private OnStoreForm handler is read by reflection and called as the form's
                // store would call it; it writes the BEFUND text to NOTIZ of fireplace 7301.
                var store = (StoreFormEventHandler)typeof(FormFormular).GetField("OnStoreForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.True(store(form, new StoreFormEventArgs()));
                Assert.Equal("Anlage in Ordnung", Scalar("SELECT NOTIZ FROM FEUERSTAETTE WHERE ID=7301"));
            }
        }

        [Fact]
        public void DialogActionsOpenTheirViewsAndReturnTheChoice()
        {
            // Each dialog action returns true and asks for one view, recorded in the same order.
            foreach (var action in new[] { 903, 909, 910, 911, 912, 913 })
                Assert.True(ctrl.HandleAction(action, null));
            Assert.Equal(new[] { 903, 909, 910, 911, 912, 913 }, views.Created);

            // ExchangeObject carries data into and out of a dialog: the search lists the strings
            // handed in, "li" finds Linz, and Auswahl puts the chosen string back.
            ctrl.ExchangeObject = new List<string> { "Graz", "Linz", "Wien" };
            var suche = (VmSuche)ctrl.GetViewModel(10019);
            suche.Laden();
            Assert.Equal(new object[] { "Linz" }, suche.Suche("li"));
            suche.Auswahl("Linz");
            Assert.Equal("Linz", ctrl.ExchangeObject);

            // The boiler dialog writes the chosen maker 1, type 12 and its name into the
            // EFeuerstaette handed in.
            var feuerstaette = new EFeuerstaette();
            ctrl.ExchangeObject = feuerstaette;
            var sylefen = (VmSylefen)ctrl.GetViewModel(10020);
            sylefen.Laden();
            var hersteller = sylefen.SucheHersteller("heiz").Single();
            var typ = sylefen.TypenVon(hersteller, "32").Single();
            sylefen.Auswahl(hersteller, typ);
            Assert.Equal(new object[] { 1, 12, "Kessel HK 32" }, new object[] { feuerstaette.Kesaherstellerid, feuerstaette.Kesatypid, feuerstaette.Typbezeichnung });

            // With no object handed in, the person dialog starts a new person, and writing stores
            // person, address and place. In all, the actions of this test raise three
            // notifications with ChangeId 713.
            ctrl.ExchangeObject = null;
            var person = (VmPerson)ctrl.GetViewModel(10021);
            person.LoadPerson();
            person.Person.SPerson.Name1 = "Neumann";
            person.Person.SOrt.Plz = "9020";
            person.Person.SOrt.Ort = "Klagenfurt";
            person.Person.SAdresse.Strasse = "Alter Platz";
            Assert.True(person.WriteData(), person.ErrorMessage);
            Assert.Equal("Alter Platz|Klagenfurt", (string)Scalar("SELECT A.STRASSE || '|' || O.ORT FROM PERSON P JOIN ADRESSE A ON A.ID=P.ADRESSE JOIN ORT O ON O.ID=A.ORT WHERE P.NAME1='Neumann'"));
            Assert.Equal(3, notes.Count(n => n.ChangeId == 713));
        }

        [Fact]
        public void DefectDialogStoresTheDefectChosenFromTheCatalogue()
        {
            // After a fill, a new MANGEL record in an EditList reaches the defect view model
            // through ExchangeObject.
            FillBefund("1001");
            var pdo = (ParserDataObjekt)ctrl.DataProvider.GetDataModul("ParserDataObjekt");
            var list = new EditList((IRecordList)pdo.GetTable("MANGEL"));
            list.Insert(pdo.GetNewRecord("MANGEL", null));
            pdo.ExchangeObject = list;
            var vm = (VmMaengel)ctrl.GetViewModel(10015);

            // The catalogue search for "M" and "Putz" finds one entry. Adding it stores M01 for
            // object 1001 with LEBENSGEFAHR J, ZUSATZ from the entry and a deadline of today.
            var eintrag = vm.Mangelsuche("M", "Putz").Single().GetRecord();
            vm.NewMangel(eintrag);
            vm.AddMangel(vm.CurrentMangel.Text, vm.CurrentMangel.Warndatum, true, "", (short)WnMangelStatus.Offen);

            Assert.Equal("1001|M01|J|Dichtung erneuern", (string)Scalar("SELECT OBJEKT || '|' || NUMMER || '|' || LEBENSGEFAHR || '|' || ZUSATZ FROM MANGEL"));
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Scalar("SELECT WARNDATUM FROM MANGEL")));

            // Loaded again and edited in the dialog, the stored deadline of today stays.
            FillBefund("1001");
            // The stored row is put into edit mode before the defect list form takes the list.
            list = new EditList((IRecordList)pdo.GetTable("MANGEL"));
            list.Edit(list.Src[0]);
            pdo.ExchangeObject = list;
            using (var form = new PDF.View.Enhanced.FormMaengelliste(ctrl))
                Click(form, "btnAdd");
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Scalar("SELECT WARNDATUM FROM MANGEL")));
        }

        /// <summary>Clicks a button of a form control (hidden on its tab) as the user does.</summary>
        private static void Click(object control, string button)
        {
            // The button comes from the control's private field, and its protected OnClick is
            // invoked. That raises Click even for a button on a hidden tab, where PerformClick
            // would do nothing.
            var b = (Button)control.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void SampleFormsDialogsHandTheirChoiceToTheForm()
        {
            var fi = Template("Pruefbericht.frm");
            Model.SwitchDataModul(fi);
            using (var form = new FormFormular(ctrl))
            {
                Model.SetFrmView(form);
                Model.FillPdf(fi, form, Model.Objekt("1001", "", "").Cast<DGObjekt>().Single(), null);
                form.Show();
                Application.DoEvents();
                var c = form.GetAllControls().ToDictionary(x => x.Name);

                // MAENGEL's add button opens the defect dialog; the added defect is stored for
                // object 1001 and shows in the list box.
                Click(c["MAENGEL"], "btnAdd");
                var maengel = (VmMaengel)ctrl.GetViewModel(10015);
                maengel.NewMangel(maengel.Mangelsuche("M", "Putz").Single().GetRecord());
                maengel.AddMangel(maengel.CurrentMangel.Text, null, false, "", (short)WnMangelStatus.Offen);
                Assert.Equal("1001|M01", (string)Scalar("SELECT OBJEKT || '|' || NUMMER FROM MANGEL"));
                Assert.Equal("M01", ((UniListBox)c["MAENGEL"]).Items.Cast<PMangel>().Single().Nummer);

                // The PARTEI button hands over the control itself as ExchangeObject; the new
                // person is stored as a party of 1001, and its id becomes the control's value.
                Click(c["PARTEI"], "button");
                Assert.Same(c["PARTEI"], ctrl.ExchangeObject);
                var partei = (VmPartei)ctrl.GetViewModel(10018);
                partei.LoadPerson();
                partei.Person.SPerson.Name1 = "Neumann";
                Assert.True(partei.WriteData(), partei.ErrorMessage);
                Assert.Equal("1001", Scalar("SELECT OBJEKT FROM PARTEI WHERE PERSON=" + partei.Person.SPerson.Id));
                Assert.Equal(partei.Person.SPerson.Id.ToString(), c["PARTEI"].Value);
                // The search button opens the chosen entry; OK changes its row.
                Click(c["PARTEI"], "button");
                // Reloading opens the same person, so renaming changes that one row: the combo box
                // keeps one item, and one party with a name starting with Neu remains.
                partei.LoadPerson();
                partei.Person.SPerson.Name1 = "Neubauer";
                Assert.True(partei.WriteData(), partei.ErrorMessage);
                Assert.Equal(1, ((UniBaseComboBox)c["PARTEI"]).Items.Count);
                Assert.Equal("1|Neubauer", (string)Scalar("SELECT COUNT(*) || '|' || MAX(P.NAME1) FROM PARTEI T JOIN PERSON P ON P.ID=T.PERSON WHERE P.NAME1 STARTING 'Neu'"));

                // The place chosen in the search dialog becomes the value of ORT.
                Click(c["ORT"], "button");
                var suche = (VmSuche)ctrl.GetViewModel(10019);
                suche.Laden();
                suche.Auswahl(suche.Suche("li").Single());
                Assert.Equal("Linz", c["ORT"].Value);
                // The field is as high as its combo box below the label.
                Assert.True(((Control)c["ORT"]).Height >= ((Control)c["ORT"].Control).Bottom);

                // KESSEL's button hands over the form's EFeuerstaette. The views so far are one
                // per click, with 910 twice for the two PARTEI clicks.
                Click(c["KESSEL"], "button");
                var feuerstaette = (ValreVio.EFeuerstaette)ctrl.ExchangeObject;
                var sylefen = (VmSylefen)ctrl.GetViewModel(10020);
                sylefen.Laden();
                var hersteller = sylefen.SucheHersteller("heiz").Single();
                sylefen.Auswahl(hersteller, sylefen.TypenVon(hersteller, "32").Single());
                Assert.Equal(new[] { 903, 910, 910, 911, 912 }, views.Created);
                // The form's OK stores the boiler type chosen.
                var store = (StoreFormEventHandler)typeof(FormFormular).GetField("OnStoreForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.True(store(form, new StoreFormEventArgs()));
                // The store writes the maker's name, not its id, into KESSELHERSTELLER, with type
                // 12 and its name.
                Assert.Equal("Heizkessel GmbH|12|Kessel HK 32", (string)Scalar("SELECT KESSELHERSTELLER || '|' || KESATYPID || '|' || TYPBEZEICHNUNG FROM FEUERSTAETTE WHERE ID=" + feuerstaette.Id));
            }
        }

        [Fact]
        public void PipeOrderBecomesTheFillNotification()
        {
            // The line is written to the pipe named FillPDF on this machine. The test then polls
            // up to 50 × 100 ms = 5 s for a notification 710 carrying the whole line as its
            // parameter.
            const string order = "1;Befund.pdf;1001;7201;7301;-;-;-;7101;-";
            using (var client = new NamedPipeClientStream(".", "FillPDF", PipeDirection.Out))
            {
                // Connect waits at most 5000 ms for the pipe; disposing the client after Flush
                // closes it.
                client.Connect(5000);
                var w = new StreamWriter(client);
                w.WriteLine(order);
                w.Flush();
            }
            for (int i = 0; i < 50 && !notes.ToList().Any(n => n.ChangeId == 710); i++) Thread.Sleep(100);
            Assert.Equal(order, notes.ToList().Single(n => n.ChangeId == 710).Parameter);
        }

        [Fact]
        public void LogoImportAndFeuerbeschauOpenTheirViews()
        {
            // Each start procedure returns true and asks for one view.
            Assert.True(ctrl.HandleAction((int)ControllerBase.ActionProcedureType.STARTPROCEDURE, (int)ControllerBase.ObjectsEnum.PdfImportLogo));
            Assert.True(ctrl.HandleAction((int)ControllerBase.ActionProcedureType.STARTPROCEDURE, (int)ControllerBase.ObjectsEnum.PdfFeuerbeschau));
            Assert.Equal(new[] { 10013, 10016 }, views.Created);
        }
    
        [Fact]
        public void BefundParamsTakeTheIdsOfTheRecordAndLoadTheMissingOnes()
        {
            // Built from the first fireplace of 1001, the params take fireplace 7301 from the
            // record and load its party 7101, chimney 7201 and object 1001.
            var feuerstaette = Model.FeuerstaetteFromObjekt("1001").Cast<DGFeuerstaette>().First();
            var p = new BefundParams(ctrl, feuerstaette);

            Assert.Equal(new int?[] { 7301, 7101, 7201, 1001 }, new[] { p.FeuerstaetteId, p.ParteiId, p.RauchfangId, p.ObjektId });

            // Merge fills only ids that are still null, and only from params of the same object.
            // TerminId 5 is taken while KbId 1 stays, and params for 1002 take nothing from those
            // for 1001.
            var older = new BefundParams(ctrl, feuerstaette) { TerminId = 5, KbId = 6, ParteiId = 9 };
            var fresh = new BefundParams(ctrl, Model.Objekt("1001", "", "").Cast<DGObjekt>().Single()) { KbId = 1 };
            fresh.Merge(older);
            Assert.Equal(new int?[] { 5, 1 }, new[] { fresh.TerminId, fresh.KbId });
            var other = new BefundParams(ctrl, Model.Objekt("1002", "", "").Cast<DGObjekt>().Single());
            other.Merge(older);
            Assert.Null(other.TerminId);
        }

        /// <summary>
        /// A record with a Name property for the [Current.NAME] reference.
        /// </summary>
        private class Data : RecObj, IRec
        {
            public string Name { get; set; } = "Huber";
        }

        [Fact]
        public void DataFunctionsReadReferencesFindAndSetRecords()
        {
            FillBefund("1001");
            var pdo = (ParserDataObjekt)ctrl.DataProvider.GetDataModul("ParserDataObjekt");
            var handler = new DataFunctionHandler(pdo);
            // Execute returns false for a function it doesn't handle, and the local function turns
            // that into "unhandled".
            object Call(string f, object caller, params object[] args) => handler.Execute(null, f, caller, args, out var r) ? r : "unhandled";

            // Bracketed references read the calling record, the master record or a table of the
            // data module; an unknown property of This is not handled.
            Assert.Equal("Huber", Call("[Current.NAME]", new Data()));
            Assert.Equal("1001", Call("[MasterRecord.Objekt]", null));
            Assert.Equal("unhandled", Call("[This.Fehlt]", new Data()));
            Assert.Equal("Herrengasse", Call("[OBJEKT.STRASSE]", null));
            // FIND gives the FEUERSTAETTE record whose BEZEICHNUNG is F2, id 7302; SETVALUE
            // changes it in memory and marks TYPBEZEICHNUNG as changed.
            var f2 = (RecordBase)Call("FIND", null, "FEUERSTAETTE.BEZEICHNUNG", "F2");
            Assert.Equal(7302, f2.GetValue("ID"));
            Assert.Equal(true, Call("SETVALUE", null, f2, "TYPBEZEICHNUNG", "Pelletskessel"));
            Assert.Equal("Pelletskessel", f2.GetValue("TYPBEZEICHNUNG"));
            Assert.Contains("TYPBEZEICHNUNG", f2.ChangedRecords);
            Assert.Equal(2, ((System.Collections.IList)Call("FILTER", null, "FEUERSTAETTE.RAUCHFANG", "R1")).Count);
            // CREATERECORD adds a new FEUERSTAETTE; PostChanges writes the two pending records,
            // and the new F3 takes object 1001.
            var f3 = Call("CREATERECORD", null, "FEUERSTAETTE", null);
            Call("SETVALUE", null, f3, "BEZEICHNUNG", "F3");
            Assert.Equal(2, pdo.PostChanges().Count);
            Assert.Equal("1001|Pelletskessel", (string)Scalar("SELECT F3.OBJEKT || '|' || F2.TYPBEZEICHNUNG FROM FEUERSTAETTE F3, FEUERSTAETTE F2 WHERE F3.BEZEICHNUNG='F3' AND F2.ID=7302"));
            // Another new record plus another change of F2 make PostChanges throw BefundException,
            // and F2 keeps the stored Pelletskessel.
            Call("CREATERECORD", null, "FEUERSTAETTE", null);
            Call("SETVALUE", null, f2, "TYPBEZEICHNUNG", "Gastherme");
            Assert.Throws<BefundException>(() => pdo.PostChanges());
            Assert.Equal("Pelletskessel", Scalar("SELECT TYPBEZEICHNUNG FROM FEUERSTAETTE WHERE ID=7302"));
            // HANDLEACTION with 1107 and 1002 switches the controller's object to 1002.
            Assert.Equal(true, Call("HANDLEACTION", null, "1107", "1002"));
            Assert.Equal("1002", ctrl.Objekt);
        }

        [Fact]
        public void MeasurementFunctionsWorkOnTheFirstMeasurement()
        {
            // Each AddFunctionHandler call appends one handler; the second is used. COBEZUG with 3
            // gives 100 × (21 − 3) / (21 − 9) = 150 for Em_co 100 and Em_o2 9.
            var dm = (DataModulMessungen)ctrl.DataProvider.GetDataModul("DataModulMessungen");
            dm.MasterRec = new BefundParams(ctrl, Model.Objekt("1001", "", "").Cast<DGObjekt>().Single());
            var list = (RecordList<RecordMessung>)dm.GetTable("MESSUNGEN");
            list.Add(new RecordMessung { Em_co = 100, Em_o2 = 9 });
            var handlers = new List<IScriptFunctionHandler>();
            dm.AddFunctionHandler(handlers);
            dm.AddFunctionHandler(handlers);
            Assert.Equal(2, handlers.Count);
            var mess = handlers[1];
            object Call(string f, params object[] args) => mess.Execute(null, f, null, args, out var r) ? r : "unhandled";

            Assert.Equal(100 * (21.0 - 3) / (21 - 9), (double)Call("COBEZUG", 3), 3);
            // The double 3.0 isn't handled where the int 3 is.
            Assert.Equal("unhandled", Call("COBEZUG", 3.0));
            // LOADDEFAULTS copies Em_co 50 from the source but keeps dest's Objekt and Id.
            var dest = new RecordMessung { Objekt = "1001", Id = 4 };
            Assert.Equal(true, Call("LOADDEFAULTS", dest, new RecordMessung { Objekt = "9", Id = 1, Em_co = 50 }));
            Assert.Equal(new object[] { "1001", 4, (float?)50 }, new object[] { dest.Objekt, dest.Id, dest.Em_co });
        }

        [Fact]
        public void MandatoryListAndFreeTextChoiceNeedAValue()
        {
            using (var form = new FormFormular(ctrl))
            {
                // A radio field with one listed value and a free-text choice Sonstige: an empty
                // value needs one, while both a free text and the listed value count.
                var field = new RadioFormField { Name = "ART", Sonstige = new RadioTemplateField { Title = "Sonstige" } };
                field.Values.Add("Kamin", "Kamin");
                var radio = new UniRadioTextBox(field, form) { Mandatory = true };
                radio.Value = "";
                Assert.True(radio.RequiresValue);
                radio.Value = "Ofen";
                Assert.False(radio.RequiresValue);
                radio.Value = "Kamin";
                Assert.False(radio.RequiresValue);

                // A mandatory list needs a value until its data source has a row.
                var list = new UniListBox(new ListBoxFormField { Name = "MAENGEL" }, form) { Mandatory = true };
                // Scripts handed over to a list that has no data: its buttons have nothing to change.
                var notizen = new UniListBox(new ListBoxFormField { Name = "NOTIZEN" }, form);
                // A script and ExecuteAdd on a list without data must run without throwing.
                notizen.DoOn(INJECTIONTYPE.DO_MANDATORYCHECK, null, null, "R = TRUE");
                typeof(UniListBox).GetMethod("ExecuteAdd", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(notizen, new object[] { null, null, null });
                Assert.True(list.RequiresValue);
                var rows = new RecordList<PMangel>();
                rows.Add(new PMangel { Nummer = "M01" });
                list.SetDataSource(rows);
                Assert.False(list.RequiresValue);
            }
        }
    }
}
