/*
 * Runs the e-invoice module end to end. Each test gets a fresh database from DbFixture and loads
 * tools/eib_sample.sql into it with isql-fb. It also starts an ERechnungService on a free local
 * port, points the EIB_URL option at it and writes a minimal PDF for each of invoices 1 to 4.
 * Tests create a ControllerEib over the FtpTransferTests adapter and config, take DataModuleEib as
 * view model 0, set filters and switches, and call SyncToEib. They then read EIBSTATUS and
 * EIBMESSAGE back from RECHNUNG. The assertions use these statuses: 0 untouched, 1 incomplete, 2
 * send error, 3 written to a file only, 4 accepted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using EIB.Controller;
using EIB.Engine;
using EIB.View;
using ERechnungBund;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using WNClassLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The e-invoice program through ControllerEib and DataModuleEib against a fresh database with
    /// the sample of run.sh (company 1, invoices 1-4 of this year: 1 and 2 complete, 3 without
    /// order reference, 4 sent) and the stand-in of the federal web service on 127.0.0.1.
    /// </summary>
    public class EibTests : IDisposable
    {
        /// <summary>
        /// A new DbFixture is created for each test. Dispose stops the service before the database
        /// folder is removed.
        /// </summary>
        private readonly DbFixture db = new DbFixture();
        private readonly string ini, data;
        private readonly ERechnungService service;
        private readonly List<ControllerBase.NotifyChangeEventArgs> notes = new List<ControllerBase.NotifyChangeEventArgs>();
        /// <summary>
        /// The sample invoices are dated in the current year, so the year goes into the PDF names,
        /// the invoice numbers and the date filters.
        /// </summary>
        private readonly short jahr = (short)DateTime.Today.Year;

        public EibTests()
        {
            // The ini and data folders sit inside the fixture folder, so they are deleted together
            // with the database.
            ini = Path.Combine(db.Folder, "ini");
            data = Path.Combine(db.Folder, "data");
            Directory.CreateDirectory(ini);
            Directory.CreateDirectory(Path.Combine(data, "RECHNUNG"));
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "tools", "eib_sample.sql")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            // -q keeps isql quiet and -b makes it stop at the first failing statement. The script
            // runs against the fixture's database through the local server, and the test fails
            // unless the exit code is 0.
            var p = Process.Start(new ProcessStartInfo("isql-fb", $"-q -b -user SYSDBA -password {db.Params.Password} localhost:{db.Params.DbFile} -i {Path.Combine(root, "tools", "eib_sample.sql")}") { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            int port = MailFixture.FreePort();
            service = new ERechnungService($"http://127.0.0.1:{port}/", "beldadex", "beldadex");
            service.Start();
            // The program reads the service URL from OPTIONS, so from here on every submission
            // goes to the service started above.
            Exec("UPDATE OPTIONS SET WERT=@p0 WHERE NAME='EIB_URL'", $"http://127.0.0.1:{port}/");
            for (int n = 1; n <= 4; n++)
                File.WriteAllText(Pdf(n), "%PDF-1.4\n%%EOF\n");
        }

        public void Dispose()
        {
            service.Dispose();
            db.Dispose();
        }

        /// <summary>
        /// Builds the name as a four-digit year, then "01", then the invoice number padded to six
        /// digits. For example, invoice 3 becomes &lt;year&gt;01000003.pdf.
        /// </summary>
        private string Pdf(int rechnr) => Path.Combine(data, "RECHNUNG", $"{jahr:0000}01{rechnr:000000}.pdf");

        private void Exec(string sql, params object[] values)
        {
            var cmd = new SqlCommand(sql);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.Add(new SqlParameterData("@p" + i, System.Data.DbType.Object, values[i]));
            Assert.True(db.DbConn.QuickExecuteCommand(cmd));
        }

        private object Scalar(string sql) => db.DbConn.ExecuteScalar(sql);

        /// <summary>
        /// Invoices 1 to 4 of the sample have row IDs 1001 to 1004. Every status check below relies
        /// on this mapping.
        /// </summary>
        private int Status(int id) => Convert.ToInt32(Scalar("SELECT EIBSTATUS FROM RECHNUNG WHERE ID=" + id));

        private string Message(int id) => Scalar("SELECT EIBMESSAGE FROM RECHNUNG WHERE ID=" + id) as string;

        /// <summary>The program's view generator, its messages and settings views recorded.</summary>
        private class TestViewGenerator : ViewGeneratorEib
        {
            /// <summary>
            /// Captures what the program shows instead of opening views. CreatedView keeps the last
            /// requested view type, and LastMessage keeps the last message text.
            /// </summary>
            public string LastMessage;
            public int CreatedView = -1;
            public Action<Form> OnWindow;

            protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
            {
                CreatedView = viewType;
                return null;
            }

            public override bool ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp)
            {
                LastMessage = message;
                return true;
            }

            public override void RunApplication(object dm)
            {
                // Opens the real sync window and runs 20 rounds of DoEvents so its load handlers
                // can fill the controls. OnWindow reads those controls before the window is
                // disposed.
                using (var form = new FormEibSync(Ctrl))
                {
                    form.Show();
                    for (int i = 0; i < 20; i++)
                        Application.DoEvents();
                    OnWindow?.Invoke(form);
                }
            }
        }

        private ControllerEib NewController(TestViewGenerator vg = null)
        {
            var ctrl = new ControllerEib(new FtpTransferTests.Adapter(db, new FtpTransferTests.Config(ini, data)), vg ?? new TestViewGenerator());
            // Every notification from every controller created here is collected in one list, so
            // the sequence checks see all of them in order.
            ctrl.OnNotifyChange += (s, e) => notes.Add(e);
            return ctrl;
        }

        private DataModuleEib Load(ControllerEib ctrl, params int[] status)
        {
            // The status filter is set before Clear and firma and year after it. With no statuses
            // given, 0, 1 and 2 are loaded, which leaves out accepted invoices.
            var dm = (DataModuleEib)ctrl.GetViewModel(0);
            dm.LoadEibStatus.Clear();
            dm.LoadEibStatus.AddRange(status.Length == 0 ? new[] { 0, 1, 2 } : status);
            dm.Clear();
            dm.Firma = 1;
            dm.Jahr = jahr;
            return dm;
        }

        /// <summary>The company's web service password, stored as the settings window stores it.</summary>
        private void SetPasswort(ControllerEib ctrl, string passwort)
        {
            // The password is stored in encrypted form in FIRMA. The firma record cached by the
            // EibStamm data module then gets the stored value too, since the next sync reads it
            // from that record.
            Exec("UPDATE FIRMA SET EIBPASSWORT=@p0 WHERE BEZEICHNUNG=1", new MeldaVex.GZip.CryptoService("CRYPTO_KEY_PLACEHOLDER").Encrypt(passwort));
            var firma = ((DataModulEibStamm)ctrl.DataProvider.GetDataModul("EibStamm")).GetFirma(1);
            firma.Eibpasswort = (string)Scalar("SELECT EIBPASSWORT FROM FIRMA WHERE BEZEICHNUNG=1");
        }

        /// <summary>
        /// Single throws unless exactly one loaded invoice has this number, so the invoice must be
        /// inside the current filter.
        /// </summary>
        private static RecordRechnung Rechnung(DataModuleEib dm, int rechnr) => dm.Rechnungen.Single(r => r.Rechnr == rechnr);

        [Fact]
        public void WindowOpensWithTheCompaniesAndTheirNewInvoices()
        {
            string[] firmen = null;
            int rows = -1;
            var vg = new TestViewGenerator
            {
                OnWindow = form =>
                {
                    firmen = ((ComboBox)form.Controls.Find("cbFirma", true)[0]).Items.Cast<string>().ToArray();
                    rows = ((DataGridView)form.Controls.Find("gridRechnung", true)[0]).Rows.Count;
                }
            };
            NewController(vg).RunApplication();

            // There is one company. The grid shows invoices 1 to 3 but not invoice 4, because its
            // status is outside the default filter.
            Assert.Equal(new[] { "1" }, firmen);
            Assert.Equal(3, rows);
        }

        [Fact]
        public void InvoicesLoadByStatusAndByEachRange()
        {
            var ctrl = NewController();
            // The default statuses 0 to 2 give invoices 1 to 3, status 4 gives only the sent
            // invoice 4, and status 3 gives none.
            Assert.Equal(new int?[] { 1, 2, 3 }, Load(ctrl).Rechnungen.Select(r => r.Rechnr));
            Assert.Equal(new int?[] { 4 }, Load(ctrl, 4).Rechnungen.Select(r => r.Rechnr));
            Assert.Empty(Load(ctrl, 3).Rechnungen);

            var dm = Load(ctrl, 0, 4);
            // The date range from 1 February to 5 March, together with statuses 0 and 4, keeps
            // only invoices 2 and 3 of the sample.
            dm.VonDatum = new DateTime(jahr, 2, 1);
            dm.BisDatum = new DateTime(jahr, 3, 5);
            Assert.Equal(new int?[] { 2, 3 }, dm.Rechnungen.Select(r => r.Rechnr));

            dm = Load(ctrl, 0, 4);
            dm.VonKunde = "K202";
            dm.BisKunde = "K202";
            Assert.Equal(new int?[] { 2, 4 }, dm.Rechnungen.Select(r => r.Rechnr));

            dm = Load(ctrl);
            dm.VonRechNr = 2;
            dm.BisRechNr = 3;
            var liste = dm.Rechnungen;
            Assert.Equal(new int?[] { 2, 3 }, liste.Select(r => r.Rechnr));
            Assert.Equal("Landesschule Salzburg", liste[0].KundeTitelname);
            Assert.Equal(144m, liste[0].Objektabrechnung.Sum(o => o.Brutto));
            // The list was loaded before this booking was inserted. It still shows a balance of
            // 144 gross minus 44 booked, which is 100. So RechSaldo is read when it is asked for,
            // not when the list is loaded.
            Exec("INSERT INTO BUCHUNGSJOURNAL1 (ID, RECHNUNG, DATUM, BETRAG) VALUES (1, 1002, @p0, 44)", new DateTime(jahr, 2, 10));
            Assert.Equal(100, liste[0].RechSaldo);
        }

        [Fact]
        public void SyncAllSendsEachInvoiceAndSavesTheAnswers()
        {
            var ctrl = NewController();
            SetPasswort(ctrl, "beldadex");
            var dm = Load(ctrl);
            dm.SendImmediately = true;
            dm.AttachmentRequired = true;
            dm.SyncToEib();

            // Invoices 1 and 2 are accepted and counted by the service. Invoice 3 has no order
            // reference, so it stays at 1 with that reason and is never submitted.
            Assert.Equal(new[] { 4, 4, 1 }, new[] { Status(1001), Status(1002), Status(1003) });
            Assert.Contains("Auftragsreferenz", Message(1003));
            Assert.StartsWith("Rechnung 2", Message(1001));
            Assert.Equal(2, service.Eingebracht.Count);
            var ids = notes.Select(n => n.ChangeId).ToList();
            // Start comes first and Finish last, with one NotifyRechnung for each of the three
            // invoices. The status notification appears with a negative ID.
            Assert.Equal(DataModuleEib.NotifyStart, ids.First());
            Assert.Equal(DataModuleEib.NotifyFinish, ids.Last());
            Assert.Equal(3, ids.Count(i => i == DataModuleEib.NotifyRechnung));
            Assert.Contains(-DataModuleEib.NotifyStatus, ids);
        }

        [Fact]
        public void CancelStopsAfterTheCurrentInvoice()
        {
            var ctrl = NewController();
            SetPasswort(ctrl, "beldadex");
            var dm = Load(ctrl);
            dm.SendImmediately = true;
            // This handler is added after the one in NewController. It stops the sync at the first
            // invoice's notification, so invoice 1 finishes and 2 and 3 keep status 0.
            ctrl.OnNotifyChange += (s, e) => { if (e.ChangeId == DataModuleEib.NotifyRechnung) dm.StopSync(); };
            dm.SyncToEib();

            Assert.Equal(new[] { 4, 0, 0 }, new[] { Status(1001), Status(1002), Status(1003) });
            Assert.Contains(notes, n => (n.Parameter as EibSyncState)?.Message == "Abbruch!");
        }

        [Fact]
        public void WrongPasswordAndRejectedInvoicesGetTheSendError()
        {
            var ctrl = NewController();
            SetPasswort(ctrl, "falsch");
            var dm = Load(ctrl);
            dm.SendImmediately = true;
            // The same data module is used three times. A wrong password gives 2. The right one
            // gives 4. Sending the accepted invoice again is refused by the service as already
            // submitted, which gives 2 again.
            dm.SyncToEib(Rechnung(dm, 1));
            Assert.Equal(2, Status(1001));
            Assert.Contains("Benutzer und Passwort", Message(1001));

            SetPasswort(ctrl, "beldadex");
            dm.SyncToEib(Rechnung(dm, 1));
            Assert.Equal(4, Status(1001));
            dm.SyncToEib(Rechnung(dm, 1));
            Assert.Equal(2, Status(1001));
            Assert.Contains("bereits eingebracht", Message(1001));
        }

        [Fact]
        public void SyncAllItalyWritesTheFilesIntoTheZip()
        {
            // Setting LAND to 0 switches to the Italian files. With PDF 1 removed and attachments
            // required, no zip is written and no zip message is sent.
            Exec("UPDATE OPTIONS SET WERT='0' WHERE NAME='LAND'");
            var dm = Load(NewController());
            dm.StoreToZip = true;
            dm.AttachmentRequired = true;
            File.Delete(Pdf(1));
            dm.SyncToEib(Rechnung(dm, 1));
            Assert.False(Directory.Exists(Path.Combine(data, "EIB")) && Directory.GetFiles(Path.Combine(data, "EIB"), "*.zip").Any());
            Assert.DoesNotContain(notes, n => (n.Parameter as EibSyncState)?.Message.StartsWith("Zip-Datei") == true);

            File.WriteAllText(Pdf(1), "%PDF-1.4\n%%EOF\n");
            // The zip holds one file per invoice, numbered 00001 to 00003 in invoice order, so
            // entry 1 belongs to invoice 2 with its gross amount of 144.00. The company's running
            // number ends at 3.
            dm.SyncToEib();
            var zip = Directory.GetFiles(Path.Combine(data, "EIB"), "*.zip").Single();
            using (var archive = ZipFile.OpenRead(zip))
            {
                Assert.Equal(new[] { "ITMSTRCH70A01H501X_00001.xml", "ITMSTRCH70A01H501X_00002.xml", "ITMSTRCH70A01H501X_00003.xml" }, archive.Entries.Select(e => e.Name));
                var doc = XDocument.Load(archive.Entries[1].Open());
                Assert.Equal("144.00", doc.Descendants("ImportoTotaleDocumento").Single().Value);
                Assert.Equal("RSSMRA80A01H501U", doc.Descendants("CessionarioCommittente").Descendants("CodiceFiscale").Single().Value);
            }
            // The order reference is the Austrian service's; the Italian files do without it.
            Assert.Equal(new[] { 3, 3, 3 }, new[] { Status(1001), Status(1002), Status(1003) });
            Assert.Equal(3, Convert.ToInt32(Scalar("SELECT EIBLFDNR FROM FIRMA WHERE BEZEICHNUNG=1")));
        }

        [Fact]
        public void TheCompanyNamesTheBillerAndTheServiceRefusesNoName()
        {
            // The title on person 201 is put in front of the biller name. Without SendImmediately,
            // the ebInterface file is only written to data/EIB, named after the invoice's
            // Kundendaten.
            Exec("UPDATE PERSON SET TITEL='Ing.' WHERE ID=201");
            var dm = Load(NewController());
            dm.SyncToEib(Rechnung(dm, 1));
            XNamespace eb = EibDokument.NsEbInterface;
            var doc = XDocument.Load(Path.Combine(data, "EIB", "ebInterface_" + Rechnung(dm, 1).Kundendaten + ".xml"));
            Assert.Equal("Ing. Rauchfangkehrer Muster GmbH", doc.Descendants(eb + "Biller").Descendants(eb + "Name").Single().Value);

            // With no title and no NAME1, the biller name is empty. The service then refuses
            // invoice 2, which gets status 2.
            Exec("UPDATE PERSON SET TITEL=NULL, NAME1=NULL WHERE ID=201");
            var ctrl = NewController();
            SetPasswort(ctrl, "beldadex");
            dm = Load(ctrl);
            dm.SendImmediately = true;
            dm.SyncToEib(Rechnung(dm, 2));
            Assert.Equal(2, Status(1002));
            Assert.Contains("Name des Rechnungsstellers fehlt", Message(1002));
        }

        [Fact]
        public void SyncAllLeavesAnAcceptedInvoiceAsItIs()
        {
            var ctrl = NewController();
            SetPasswort(ctrl, "beldadex");
            var dm = Load(ctrl);
            dm.SendImmediately = true;
            dm.SyncToEib(Rechnung(dm, 1));
            var message = Message(1001);
            // Invoice 1 already has status 4, so the default filter skips it and its message stays
            // unchanged.
            dm.SyncToEib();
            Assert.Equal(new[] { 4, 4, 1 }, new[] { Status(1001), Status(1002), Status(1003) });
            Assert.Equal(message, Message(1001));

            // With status 4 included, the accepted invoices 1 and 4 stay at 4, and invoice 4 gets
            // the acceptance message. The service count stays at 2, so nothing is submitted twice.
            dm = Load(ctrl, 0, 1, 2, 4);
            dm.SendImmediately = true;
            dm.SyncToEib();
            Assert.Equal(new[] { 4, 4 }, new[] { Status(1001), Status(1004) });
            Assert.Equal("Rechnung angenommen", Message(1004));
            Assert.Equal(2, service.Eingebracht.Count);
        }

        [Fact]
        public void ItalianNumbersGoOnlyToWrittenFiles()
        {
            Exec("UPDATE OPTIONS SET WERT='0' WHERE NAME='LAND'");
            // An amount of 100 against a line sum of 108 keeps invoice 1 at status 1. Only
            // invoices 2 and 3 get files, numbered 00001 and 00002, so the running number counts
            // written files only and ends at 2.
            Exec("UPDATE RECHNUNG SET RECHNUNGSBETRAG=100 WHERE ID=1001");
            Exec("UPDATE PERSON SET TITEL='Ing.' WHERE ID=201");
            var dm = Load(NewController());
            dm.SyncToEib();

            Assert.Equal(new[] { "ITMSTRCH70A01H501X_00001.xml", "ITMSTRCH70A01H501X_00002.xml" }, Directory.GetFiles(Path.Combine(data, "EIB")).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("Ing. Rauchfangkehrer Muster GmbH", XDocument.Load(Path.Combine(data, "EIB", "ITMSTRCH70A01H501X_00001.xml")).Descendants("Denominazione").First().Value);
            Assert.Equal(new[] { 1, 3, 3 }, new[] { Status(1001), Status(1002), Status(1003) });
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT EIBLFDNR FROM FIRMA WHERE BEZEICHNUNG=1")));
        }

        [Fact]
        public void SyncCurrentSendsOnlyThatInvoice()
        {
            var ctrl = NewController();
            SetPasswort(ctrl, "beldadex");
            var dm = Load(ctrl);
            dm.SendImmediately = true;
            // Only invoice 2 changes. The submitted ID has the form <supplier
            // ID>/<year>/<firma>/<invoice number>, and 123456789 is the sample's supplier ID.
            dm.SyncToEib(Rechnung(dm, 2));

            Assert.Equal(new[] { 0, 4, 0 }, new[] { Status(1001), Status(1002), Status(1003) });
            Assert.Equal(new[] { "123456789/" + jahr + "/1/2" }, service.Eingebracht);
        }

        [Fact]
        public void ExtraAttachmentsGoWithTheInvoice()
        {
            var ctrl = NewController();
            SetPasswort(ctrl, "beldadex");
            var dm = Load(ctrl);
            dm.SendImmediately = true;
            dm.AttachmentRequired = true;
            var extra = Path.Combine(db.Folder, "Lieferschein.pdf");
            File.WriteAllText(extra, "%PDF-1.4\n%%EOF\n");
            var rechnung = Rechnung(dm, 1);
            // The extra file is added to the invoice PDF, so the message counts two attachments.
            rechnung.AddAttachment(new FileInfo(extra));
            dm.SyncToEib(rechnung);
            Assert.Contains("2 Beilage(n)", Message(1001));

            Exec("UPDATE OPTIONS SET WERT='0' WHERE NAME='LAND'");
            dm = Load(NewController());
            // On the Italian path, with attachments not required, the expected file lists only the
            // extra file as NomeAttachment.
            rechnung = Rechnung(dm, 2);
            rechnung.AddAttachment(new FileInfo(extra));
            dm.SyncToEib(rechnung);
            var doc = XDocument.Load(Path.Combine(data, "EIB", "ITMSTRCH70A01H501X_00001.xml"));
            Assert.Equal(new[] { "Lieferschein.pdf" }, doc.Descendants("NomeAttachment").Select(e => e.Value));
        }

        [Fact]
        public void SettingsAreStoredAndUsedByTheNextSync()
        {
            var ctrl = NewController();
            using (var form = new FormEibSettings(ctrl))
            {
                // The form is filled and saved through its button, just as a user would do it,
                // before the Dispose at the end of the using block.
                form.Show();
                ((TextBox)form.Controls.Find("tbAt2", true)[0]).Text = "beldadex";
                ((TextBox)form.Controls.Find("tbAt3", true)[0]).Text = "987654321";
                ((TextBox)form.Controls.Find("tbEmail", true)[0]).Text = "rechnung@example.com";
                ((Button)form.Controls.Find("btnSave", true)[0]).PerformClick();
            }
            // The supplier ID goes to FIRMA, the e-mail to person 201, and the password is not
            // stored in plain text. A new controller then submits using the new supplier ID.
            Assert.Equal("987654321", Scalar("SELECT EIBLIEFERID FROM FIRMA WHERE BEZEICHNUNG=1"));
            Assert.Equal("rechnung@example.com", Scalar("SELECT EMAIL FROM PERSON WHERE ID=201"));
            Assert.NotEqual("beldadex", Scalar("SELECT EIBPASSWORT FROM FIRMA WHERE BEZEICHNUNG=1"));

            var dm = Load(NewController());
            dm.SendImmediately = true;
            dm.SyncToEib(Rechnung(dm, 1));
            Assert.Equal(4, Status(1001));
            Assert.Equal(new[] { "987654321/" + jahr + "/1/1" }, service.Eingebracht);
        }

        [Fact]
        public void ActionsOpenTheSettingsViewAndShowTheLicenceMessage()
        {
            var vg = new TestViewGenerator();
            var ctrl = NewController(vg);
            // Without a licence, the EIB show-message action puts up the licence text, and the
            // app-start action asks for view type 1.
            ctrl.HandleAction((int)ActionTypeDefs.A_SHOW_MESSAGE, "EIB");
            Assert.Equal("Modul EIB ist nicht lizensiert", vg.LastMessage);

            ctrl.HandleAction((int)ActionTypeDefs.A_APPSTART, null);
            Assert.Equal(1, vg.CreatedView);
        }

        [Fact]
        public void UnsentDocumentsAreWrittenAndIncompleteOnesSayWhy()
        {
            // Without SendImmediately, nothing is sent, but each invoice is still checked. Invoice
            // 1's amount of 100 differs from its line sum of 108.00, and invoice 2's PDF is
            // missing, so both get 1 with their reason.
            var dm = Load(NewController());
            dm.AttachmentRequired = true;
            File.Delete(Pdf(2));
            Exec("UPDATE RECHNUNG SET RECHNUNGSBETRAG=100 WHERE ID=1001");
            dm.SyncToEib();

            Assert.Equal(new[] { 1, 1, 1 }, new[] { Status(1001), Status(1002), Status(1003) });
            Assert.Contains("ungleich Summe der Positionen 108.00", Message(1001));
            Assert.Contains("PDF der Rechnung fehlt", Message(1002));

            // Once the amount matches, the invoice is written (status 3), and the service still
            // has received nothing.
            Exec("UPDATE RECHNUNG SET RECHNUNGSBETRAG=108 WHERE ID=1001");
            dm = Load(NewController());
            dm.SyncToEib(Rechnung(dm, 1));
            Assert.Equal(3, Status(1001));
            Assert.Empty(service.Eingebracht);
        }

        [Fact]
        public void EbInterfaceHoldsTheRequiredFieldsAmountsAndDates()
        {
            var ctrl = NewController();
            var dm = Load(ctrl);
            var firma = ((DataModulEibStamm)ctrl.DataProvider.GetDataModul("EibStamm")).GetFirma(1);
            // The document is built directly from the invoice and the firma record, without the
            // data module's sync.
            var doc = EibDokument.CreateEbInterface(Rechnung(dm, 1), firma);
            XNamespace eb = EibDokument.NsEbInterface;
            var inv = doc.Root;

            Assert.Equal(jahr + "/1/1", inv.Element(eb + "InvoiceNumber").Value);
            Assert.Equal(jahr + "-01-15", inv.Element(eb + "InvoiceDate").Value);
            Assert.Equal("123456789", inv.Descendants(eb + "InvoiceRecipientsBillerID").Single().Value);
            Assert.Equal("4500012345", inv.Descendants(eb + "OrderID").Single().Value);
            var line = inv.Descendants(eb + "ListLineItem").Single();
            // One line of 2 × 45.00 gives 90.00. Tax of 18.00 on that gives a gross total of
            // 108.00.
            Assert.Equal(new[] { "2", "45.00", "90.00" }, new[] { "Quantity", "UnitPrice", "LineItemAmount" }.Select(n => line.Element(eb + n).Value));
            Assert.Equal("18.00", inv.Element(eb + "Tax").Descendants(eb + "TaxAmount").Single().Value);
            Assert.Equal("108.00", inv.Element(eb + "TotalGrossAmount").Value);
            Assert.Equal("AT611904300234573201", inv.Descendants(eb + "IBAN").Single().Value);

            // An empty supplier ID stops the ebInterface with an EibDokumentException, and an
            // empty Frei1 stops the FatturaPA.
            firma.EibLieferid = "";
            Assert.Contains("Liefer-Id", Assert.Throws<EibDokumentException>(() => EibDokument.CreateEbInterface(Rechnung(dm, 1), firma)).Message);
            firma.Frei1 = "";
            Assert.Contains("Codice fiscale", Assert.Throws<EibDokumentException>(() => EibDokument.CreateFatturaPa(Rechnung(dm, 1), firma, 1, new List<EibAnhang>())).Message);
            firma.Frei1 = "ABC";
            // The file number is written in base 36 and padded to five digits: 35 becomes Z, and
            // 37 = 1·36 + 1 becomes 11. Frei1 follows the IT prefix.
            Assert.Equal("ITABC_0000Z.xml", EibDokument.GetFatturaPaName(firma, 35));
            Assert.Equal("ITABC_00011.xml", EibDokument.GetFatturaPaName(firma, 37));
        }
    }
}
