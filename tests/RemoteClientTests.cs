/*
 * Integration tests of the remote service, in which a ControllerServer and a ControllerClient
 * reach each other over a per-instance loopback port. Tests send actions through HandleAction.
 * Because servers and clients work in the background, WaitFor then polls status events, the LOG,
 * SDF, CONF and FTP folders, and ANWENDER rows. Device creation is covered for Windows, Android
 * and a new year, along with the licence limit, delete and rename command files, device settings,
 * the template transfers, gbak backup and restore, and the serialisation of action parameters. The
 * fixture members db, data, ftpDir, ctrl, Start, StartFtp, Exec, Scalar and WaitFor carry state
 * and setup that the tests share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using JALVORO.Engine.Helper;
using JALVORO.Engine.SyncWorker;
using WNClassLibrary;
using WNClassLibrary.MVC;
using JALVORO.Controller;
using MeldaVex.DBLoader;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The client of the remote service (ControllerClient) and the server's TCP side
    /// (JalvoroMessageServer) on a free loopback port, and the device administration of the server.
    /// </summary>
    public partial class RemoteServiceTests
    {
        /// <summary>
        /// A free port for each test instance keeps every server and client created in that test on
        /// the same port.
        /// </summary>
        private readonly int tcpPort = MailFixture.FreePort();

        /// <summary>The configuration with the TCP port of the service.</summary>
        private class TcpConfig : Config
        {
            private readonly int port;

            public TcpConfig(RemoteServiceTests t) : base(t)
            {
                port = t.tcpPort;
            }

            /// <summary>
            /// Both controllers built with a TcpConfig read this override, so the server listens
            /// where the client connects.
            /// </summary>
            public override int JalvoroPort => port;
        }

        /// <summary>
        /// StartClient optionally takes a view generator and otherwise uses a fresh
        /// SilentViewGenerator.
        /// </summary>
        private ControllerClient StartClient(List<StatusChangedEventArgs> clientStatus, SilentViewGenerator vg = null)
        {
            var client = new ControllerClient(new Adapter(db, new TcpConfig(this)), vg ?? new SilentViewGenerator());
            var sh = (StatusEventHandler)client.DataProvider.GetDataModul("StatusEventHandler");
            // The handler is attached before RunApplication so that status events raised during
            // start-up, such as the connection message, are collected. Adding to the list happens
            // under the same lock the WaitFor lambdas take to read it.
            sh.StatusChanged += (s, e) => { lock (clientStatus) clientStatus.Add(e); };
            client.RunApplication();
            return client;
        }

        [Fact]
        public void ClientSendsAMenuActionToTheServerAndShowsItsStatusMessages()
        {
            StartFtp();
            ctrl = new ControllerServer(new Adapter(db, new TcpConfig(this)), new SilentViewGenerator());
            ctrl.RunApplication();
            Assert.True(ctrl.HandleAction(ActionId.MENUITEMCLICK, "menuBtnCancel1"));
            // The non-public instance field "stopped" of SyncService is read by reflection, so the
            // test can see when the server's pass is running.
            var stopped = typeof(JALVORO.Engine.SyncService).GetField("stopped", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            var clientStatus = new List<StatusChangedEventArgs>();
            var client = StartClient(clientStatus);
            // Waiting for "Connected to" before sending makes sure the menu action reaches the
            // server; without a server the client only reports that there is no connection.
            WaitFor(() => { lock (clientStatus) return clientStatus.Any(e => e.Message != null && e.Message.StartsWith("Connected to")); });
            Assert.True(client.HandleAction(ActionId.MENUITEMCLICK, "menSyncStarten"));
            // The pass started on the client's request makes the server's stopped flag false.
            WaitFor(() => !(bool)stopped.GetValue(ctrl.SyncService));
            // The pass the server started reports its steps to the client.
            WaitFor(() => { lock (clientStatus) return clientStatus.Any(e => e.ClientName == "PDA1"); });
        }

        [Fact]
        public void ClientMakesANewDeviceThroughTheServer()
        {
            Directory.CreateDirectory(Path.Combine(data, "SDF"));
            ctrl = new ControllerServer(new Adapter(db, new TcpConfig(this)), new SilentViewGenerator());
            ctrl.RunApplication();
            var clientStatus = new List<StatusChangedEventArgs>();
            var client = StartClient(clientStatus);
            WaitFor(() => { lock (clientStatus) return clientStatus.Any(e => e.Message != null && e.Message.StartsWith("Connected to")); });
            // Before the creation only PDA1 is offered in the client's device dialogs.
            Assert.Equal(new[] { "PDA1" }, DialogDevices(client));
            // The device's parameters are larger than one read of the server.
            var syncParams = new FullSyncParams { SyncArt = FullSyncParams.Syncart.NeuesDevice, DeviceKey = "WINDOWS", Jahr = (short)DateTime.Today.Year, SelectedClients = new[] { new RecordAnwender { Name = "PC3" } } };
            Assert.True(client.HandleAction(ActionId.MOBILEDEVICE_ANLEGEN, syncParams));
            // The device is made asynchronously by the server, so the test polls until PC3's row
            // has TYP "4".
            WaitFor(() => "4".Equals(Scalar("SELECT TYP FROM ANWENDER WHERE NAME='PC3'")));
            // The client's device dialogs offer it, made by the server.
            Assert.Equal(new[] { "PC3", "PDA1" }, DialogDevices(client).OrderBy(n => n));
        }

        [Fact]
        public void ClientCopiesATemplateItselfAndReportsItDone()
        {
            // No server runs in this test; the template copy is expected to succeed on the client
            // alone.
            var client = StartClient(new List<StatusChangedEventArgs>());
            string source = Path.Combine(db.Folder, "Eigene.pdf");
            File.WriteAllText(source, "%PDF-1.4");
            // "Eigene PDF laden" on the client: its own chain copies the file, and the form reports success on true.
            Assert.True(client.HandleAction(ActionId.PDF_COPY_VORLAGE, source));
            // The copy lands in the Vorlagen folder under data with its file name unchanged.
            Assert.True(File.Exists(Path.Combine(data, "Vorlagen", "Eigene.pdf")));
        }

        [Fact]
        public void ClientWithoutServerSaysSo()
        {
            var clientStatus = new List<StatusChangedEventArgs>();
            var client = StartClient(clientStatus);
            // HandleAction still returns true without a server; the failure only arrives as a
            // status message.
            Assert.True(client.HandleAction(ActionId.MENUITEMCLICK, "menSyncStarten"));
            WaitFor(() => { lock (clientStatus) return clientStatus.Any(e => e.Message == "Keine Verbindung zum Server"); });
        }
    

        [Fact]
        public void GbakBacksUpIntoTheEncryptedZipAndRestoresAReceivedFbk()
        {
            Directory.CreateDirectory(Path.Combine(data, "SDF"));
            Start();
            var sh = (StatusEventHandler)ctrl.DataProvider.GetDataModul("StatusEventHandler");
            var dbParams = new DbParams { ServerName = "localhost", DbFile = db.Params.DbFile, Username = db.Params.Username, Password = db.Params.Password };
            int done = 0;
            // The callback stores the step reported by the handler: 1 once the backup is done and,
            // at the restore below, 2.
            new FbGbakHandler(dbParams, sh, data, m => done = m).CreateTransportableBackup(new List<RecordAnwender> { new RecordAnwender { Name = "PC1" } }, Path.Combine(data, "SDF", "BeldadexOR.fbk"));
            WaitFor(() => done == 1);
            // Exactly one zip matching the PC1 pattern is expected in LOG; Single fails on none or
            // several.
            string zip = Directory.GetFiles(Path.Combine(data, "LOG"), "0_PC1_*_DB.zip").Single();
            // The .fbk written into SDF is not left behind after zipping.
            Assert.False(File.Exists(Path.Combine(data, "SDF", "BeldadexOR.fbk")));

            // The zip opens with the key only; its .fbk, received back, is restored beside the database.
            string fbk = Path.Combine(data, "LOG", "0_PC1_20260101120000.fbk");
            using (var zf = new ZipFile(zip))
            {
                var entry = zf.Cast<ZipEntry>().Single();
                // The entry is encrypted, so the password has to be set on the ZipFile before
                // GetInputStream can read it.
                Assert.True(entry.IsCrypted);
                zf.Password = "Schluessel";
                using (var s = zf.GetInputStream(entry))
                using (var f = File.Create(fbk))
                    s.CopyTo(f);
            }
            // The restore target is a new database file beside the test database.
            var target = new DbParams { ServerName = "localhost", DbFile = Path.Combine(db.Folder, "restored.fdb"), Username = db.Params.Username, Password = db.Params.Password };
            done = 0;
            new FbGbakHandler(target, sh, data, m => done = m).Restore(new FileInfo(fbk));
            WaitFor(() => done == 2);
            // The restored database answers with PDA1 for IDRANGE 1, so the device rows came back
            // with it.
            Assert.Equal("PDA1", new DbConnectionModulFirebird(target).ExecuteScalar("SELECT NAME FROM ANWENDER WHERE IDRANGE=1"));
            // The received .fbk is removed once it has been restored.
            Assert.False(File.Exists(fbk));
        }
    

        /// <summary>
        /// NewDevice creates a single device for the current year.
        /// </summary>
        private HandleActionResult NewDevice(string name, string key) =>
            Anlegen(FullSyncParams.Syncart.NeuesDevice, key, (short)DateTime.Today.Year, new RecordAnwender { Name = name });

        /// <summary>
        /// Anlegen sends a MOBILEDEVICE_ANLEGEN action and repeats it while the server says a
        /// transfer is in progress, for up to 60 seconds with 500 ms pauses.
        /// </summary>
        private HandleActionResult Anlegen(FullSyncParams.Syncart syncArt, string key, short jahr, params RecordAnwender[] clients)
        {
            HandleActionResult result = null;
            var end = DateTime.Now.AddSeconds(60);
            do
            {
                // The parameters are built again on every try, and result is passed by ref so the
                // last answer is returned.
                var syncParams = new FullSyncParams { SyncArt = syncArt, DeviceKey = key, Jahr = jahr, SelectedClients = clients };
                // HandleAction returns true even when the answer is a refusal, which is why
                // callers inspect result.IsSuccess.
                Assert.True(ctrl.HandleAction(ActionId.MOBILEDEVICE_ANLEGEN, syncParams, ref result));
                // During a transfer the server asks to wait and press OK again.
            } while (result.Message != null && result.Message.StartsWith("Es findet gerade eine Datenübertragung statt") && DateTime.Now < end && Sleep());
            return result;
        }

        /// <summary>
        /// Sleep always returns true so that it can sit inside the loop condition.
        /// </summary>
        private static bool Sleep()
        {
            System.Threading.Thread.Sleep(500);
            return true;
        }

        [Fact]
        public void NewWindowsDeviceGetsItsEntryAndItsDatabaseAsEncryptedZipOnTheFtpServer()
        {
            Directory.CreateDirectory(Path.Combine(data, "SDF"));
            // A file of another device whose name begins with the new one's.
            string other = Path.Combine(data, "SDF", "0_PC10_20260101.db");
            File.WriteAllText(other, "");
            // PDA1 is deleted first because the licence limit is 0 while PDA1 exists.
            Exec("DELETE FROM ANWENDER WHERE NAME='PDA1'");
            StartFtp();
            Start();
            var result = NewDevice("PC1", "WINDOWS");
            Assert.True(result.IsSuccess, result.Message);
            Assert.True(Directory.Exists(Path.Combine(data, "CONF", "PC1")));
            // The gbak backup, zipped, goes to the device's FTP folder with a pass.
            WaitFor(() => Synced("0_PC1_*_DB.zip").Any(f => f.StartsWith(ftpDir)));
            Assert.Equal("4", Scalar("SELECT TYP FROM ANWENDER WHERE NAME='PC1'"));
            // Only the new device's own files are touched; PC10's file with the same prefix
            // remains.
            Assert.True(File.Exists(other));
            // The device dialogs offer the device made while the program runs, and no longer once
            // the database has lost it.
            Assert.Equal(new[] { "PC1" }, DialogDevices(ctrl));
            Exec("DELETE FROM ANWENDER WHERE NAME='PC1'");
            // Once the row is deleted the dialogs offer nothing, so they follow the database
            // rather than the devices made while the program runs.
            Assert.Empty(DialogDevices(ctrl));
        }

        [Fact]
        public void NewAndroidDeviceGetsItsConfigurationFilesAndThePumpedDatabase()
        {
            Directory.CreateDirectory(Path.Combine(data, "SDF"));
            Exec("DELETE FROM ANWENDER WHERE NAME='PDA1'");
            // Address 600 is later looked up in the device's SQLite copy to prove that the data
            // pump carried it over.
            Exec("INSERT INTO ADRESSE (ID, STRASSE, ORT) VALUES (600, 'Bahnhofstrasse', 1)");
            StartFtp();
            Start();
            // An unknown key is refused; the device announces its key by a file on the server (not
            // a 1_ file, which a pass would fetch).
            var refused = NewDevice("PDA2", "ABCD1234");
            Assert.False(refused.IsSuccess);
            // A key that no announcement file names is refused with this message.
            Assert.Equal("Das Gerät mit der Verbindungskennung ABCD1234 wurde nicht gefunden!", refused.Message);
            // DeviceFile places the 2_ announcement file for the key, after which the same request
            // succeeds.
            DeviceFile("2_ABCD1234.inf", "ABCD1234");
            var result = NewDevice("PDA2", "ABCD1234");
            Assert.True(result.IsSuccess, result.Message);
            // The data pump fills the template's tables; the device's copy (zipped, as for a new year)
            // and its configuration go to the server.
            string ftpLog = Path.Combine(ftpDir, "LOG");
            WaitFor(() => Synced("0_PDA2_*_DB.zip").Any(f => f.StartsWith(ftpLog)));
            // The announced key is stored as the device's DEVICEID.
            Assert.Equal("ABCD1234", Scalar("SELECT DEVICEID FROM ANWENDER WHERE NAME='PDA2'"));
            string copy = Path.Combine(db.Folder, "PVellefen.db");
            // Only the entry starting with 0_PDA2_PVellefen_ is extracted, using the password,
            // into a file beside the test database.
            using (var zf = new ZipFile(Directory.GetFiles(ftpLog, "0_PDA2_*_DB.zip").Single()) { Password = "Schluessel" })
            using (var f = File.Create(copy))
                zf.GetInputStream(zf.Cast<ZipEntry>().Single(e => e.Name.StartsWith("0_PDA2_PVellefen_"))).CopyTo(f);
            // The extracted copy is opened as an SQLite database to check the pumped row.
            using (var lite = new System.Data.SQLite.SQLiteConnection("Data Source=" + copy))
            {
                lite.Open();
                var cmd = lite.CreateCommand();
                cmd.CommandText = "SELECT STRASSE FROM ADRESSE WHERE ID=600";
                Assert.Equal("Bahnhofstrasse", cmd.ExecuteScalar());
            }
            // The device's configuration file, named by key and device name, is uploaded to the
            // FTP LOG folder as well.
            WaitFor(() => Synced("0_ABCD1234_PDA2.inf").Any(f => f.StartsWith(ftpLog)));
        }

        [Fact]
        public void NewYearGivesTheChosenDevicesTheirNewDatabase()
        {
            Directory.CreateDirectory(Path.Combine(data, "SDF"));
            // A DEVICEID is set before the new year so the test can check that it is kept.
            Exec("UPDATE ANWENDER SET DEVICEID='ABCD1234' WHERE NAME='PDA1'");
            const string old = "0_PDA1_PVellefen_20250101120000.db";
            // An earlier database of PDA1 in LOG; the new-year run must not pass it on.
            File.WriteAllText(Path.Combine(data, "LOG", old), "");
            StartFtp();
            Start();
            // The new year is the one after the current year.
            short jahr = (short)(DateTime.Today.Year + 1);
            var result = Anlegen(FullSyncParams.Syncart.NeuesJahr, null, jahr, ctrl.DevInfo.DbLoader.Anwender.Where(a => a.Name == "PDA1").ToArray());
            Assert.True(result.IsSuccess, result.Message);
            // The pumped database of the year goes to the device zipped; its earlier one is gone.
            string ftpLog = Path.Combine(ftpDir, "LOG");
            // entries lists the entry names of a zip and disposes of the ZipFile afterwards.
            Func<string, string[]> entries = zip => { using (var zf = new ZipFile(zip)) return zf.Cast<ZipEntry>().Select(e => e.Name).ToArray(); };
            // The wait ends once any PDA1 zip in the FTP LOG folder holds a PVellefen database
            // other than the earlier one.
            WaitFor(() => Synced("0_PDA1_*_DB.zip").Where(f => f.StartsWith(ftpLog)).SelectMany(entries).Any(e => e.StartsWith("0_PDA1_PVellefen_") && e != old));
            // The old file is neither inside any zip of the FTP LOG folder nor found as a file in
            // LOG or the FTP folders.
            Assert.DoesNotContain(old, Directory.GetFiles(ftpLog, "*.zip").SelectMany(entries).Concat(Synced(old)));
            // The device's row carries the new year afterwards.
            Assert.Equal(jahr, Convert.ToInt16(Scalar("SELECT JAHR FROM ANWENDER WHERE NAME='PDA1'")));
            Assert.Equal("ABCD1234", Scalar("SELECT DEVICEID FROM ANWENDER WHERE NAME='PDA1'"));
        }

        /// <summary>A file of the server's LOG folder or, once uploaded, of the FTP folders; a pass is started meanwhile.</summary>
        private string[] Synced(string mask)
        {
            // Each call starts a pass, so polling this through WaitFor keeps moving files from LOG
            // to the FTP folders.
            ctrl.HandleAction(ActionId.MENUITEMCLICK, "menSyncStarten");
            // LOG is searched at its top level only, while the FTP folders are searched with all
            // their subfolders.
            return Directory.GetFiles(Path.Combine(data, "LOG"), mask).Concat(Directory.GetFiles(ftpDir, mask, SearchOption.AllDirectories)).ToArray();
        }

        [Fact]
        public void LicenceLimitRefusesOrWarnsAboutAFurtherDevice()
        {
            Start();
            // The licence source refuses: the limit is 0 while PDA1 exists.
            var result = NewDevice("PC1", "WINDOWS");
            // In January and December the test expects a warning instead of a refusal; in every
            // other month the request is refused.
            if (DateTime.Today.Month == 1 || DateTime.Today.Month == 12)
                Assert.StartsWith("WARNUNG: Die freigeschaltete Anzahl von Geräten (0) wäre bereits erreicht!", result.Message);
            else
            {
                Assert.False(result.IsSuccess);
                Assert.StartsWith("Die freigeschaltete Anzahl von Geräten (0) ist bereits erreicht!", result.Message);
                // A refused request leaves no ANWENDER row for PC1.
                Assert.Null(Scalar("SELECT NAME FROM ANWENDER WHERE NAME='PC1'"));
            }
        }

        [Fact]
        public void NewDeviceUnderAnExistingNameTakesOverItsEntryBeyondTheLicenceLimit()
        {
            Directory.CreateDirectory(Path.Combine(data, "SDF"));
            StartFtp();
            Start();
            // The program has no message of its own for a name in use: the device is replaced and
            // does not count against the licence (0 while PDA1 exists).
            var result = NewDevice("PDA1", "WINDOWS");
            // Reusing the name PDA1 succeeds with an empty message despite the limit of 0.
            Assert.True(result.IsSuccess && string.IsNullOrEmpty(result.Message), result.Message);
            WaitFor(() => Synced("0_PDA1_*_DB.zip").Any());
            Assert.Equal("4", Scalar("SELECT TYP FROM ANWENDER WHERE NAME='PDA1'"));
            // The row keeps TYP "4" of the new Windows device and IDRANGE 1 of the entry it took
            // over.
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT IDRANGE FROM ANWENDER WHERE NAME='PDA1'")));
        }

        [Fact]
        public void DeletedDeviceGetsItsCommandFile()
        {
            Start();
            Assert.True(ctrl.HandleAction(ActionId.MOBILEDEVICE_DELETE, "PDA1"));
            // The delete command may still be in LOG or already uploaded to the FTP LOG folder, so
            // both are searched.
            WaitFor(() => Directory.GetFiles(Path.Combine(data, "LOG"), "0_PDA1_*.acc").Concat(Directory.GetFiles(Path.Combine(ftpDir, "LOG"), "0_PDA1_*.acc"))
                .Any(f => File.ReadAllText(f).StartsWith("DeleteDevice:")));
        }
    

        [Fact]
        public void RenamedDeviceGetsItsCommandFile()
        {
            Directory.CreateDirectory(Path.Combine(data, "SDF"));
            Start();
            var pda1 = ctrl.DevInfo.DbLoader.Anwender.Single(a => a.Name == "PDA1");
            HandleActionResult result = null;
            Assert.True(ctrl.HandleAction(ActionId.MOBILEDEVICE_ANLEGEN, new FullSyncParams { SyncArt = FullSyncParams.Syncart.ChangeDeviceName,
                SelectedClients = new[] { pda1, new RecordAnwender { Name = "PDA7" }, null } }, ref result));
            Assert.True(result.IsSuccess);
            // The rename command is written to SDF as a .new file with old and new name separated
            // by semicolons.
            WaitFor(() => Directory.GetFiles(Path.Combine(data, "SDF"), "0_PDA1_*.new").Any(f => File.ReadAllText(f) == "ChangeDevicename:PDA1;PDA7;"));
        }

        [Fact]
        public void DeviceSettingsAreStoredAndSentAsCommandFile()
        {
            Start();
            string conf = Path.Combine(data, "CONF", "PDA1");
            Directory.CreateDirectory(conf);
            // BildQualitaet is stored as 0, which the settings model is expected to read as 80.
            File.WriteAllText(Path.Combine(conf, "Settings.xml"), "<RecordSettings><ShowPreise>true</ShowPreise><EditPreise>true</EditPreise><BildQualitaet>0</BildQualitaet><BerechtigungenExternGesetzt>true</BerechtigungenExternGesetzt></RecordSettings>");
            var settings = new JALVORO.Engine.ViewModels.DataModulDeviceSettings(ctrl, "PDA1");
            Assert.Equal(80, settings.Settings.BildQualitaet);
            settings.Settings.ShowPreise = false;
            // Saving rewrites Settings.xml and writes the command file for the device.
            settings.SaveSettings();
            Assert.Contains("<ShowPreise>false</ShowPreise>", File.ReadAllText(Path.Combine(conf, "Settings.xml")));
            // The command file holds exactly these two lines in this order; neither EditPreise nor
            // BildQualitaet appears.
            Assert.Equal(new[] { "ChangeSetting:ShowPreise=False", "ChangeSetting:BerechtigungenExternGesetzt=True" },
                File.ReadAllLines(Path.Combine(data, "LOG", "0_PDA1_SetSettings.acc")));
        }
    

        [Fact]
        public void WordTemplatesAreSentToADeviceOrRemovedFromIt()
        {
            Start();
            File.WriteAllText(Path.Combine(data, "Word", "Brief.rtf"), "{\\rtf1 Brief}");
            var transfer = (JALVORO.BaseClasses.DataModulTransferPdf)ctrl.DataProvider.GetDataModul("DataTransferPdf");
            // GetPdfVorlagen(true) lists the RTF template from the Word folder.
            Assert.Equal(new[] { "Brief.rtf" }, transfer.GetPdfVorlagen(true).Select(f => f.Name));
            var pda1 = ctrl.DevInfo.DbLoader.Anwender.Where(a => a.Name == "PDA1").ToArray();
            // With both flags true the list is marked for sending, and the following SendPdf
            // action packs it into 0_PDA1_RTF.zip.
            transfer.PrepareToSend(new List<string> { "Brief.rtf" }, true, true);
            HandleActionResult result = null;
            Assert.True(ctrl.HandleAction(ActionId.MOBILEDEVICE_ANLEGEN, new FullSyncParams { SyncArt = FullSyncParams.Syncart.SendPdf, SelectedClients = pda1 }, ref result));
            Assert.True(result.IsSuccess, result.Message);
            using (var zf = new ZipFile(Path.Combine(data, "LOG", "0_PDA1_RTF.zip")))
                Assert.Equal(new[] { "Brief.rtf" }, zf.Cast<ZipEntry>().Select(e => e.Name));
            // Removing: one command per template.
            foreach (var acc in Directory.GetFiles(Path.Combine(data, "LOG"), "0_PDA1_*.acc"))
                File.Delete(acc);
            // With both flags false the same template is marked for removal instead.
            transfer.PrepareToSend(new List<string> { "Brief.rtf" }, false, false);
            Assert.True(ctrl.HandleAction(ActionId.MOBILEDEVICE_ANLEGEN, new FullSyncParams { SyncArt = FullSyncParams.Syncart.SendPdf, SelectedClients = pda1 }, ref result));
            // The command file is read as UTF-16 and trimmed before comparing.
            Assert.Equal("RemovePdf:Brief.rtf", File.ReadAllText(Directory.GetFiles(Path.Combine(data, "LOG"), "0_PDA1_*.acc").Single(), System.Text.Encoding.Unicode).Trim());
        }

        [Fact]
        public void PdfFormsOfTheTemplateFolderAreListedAddedAndRemoved()
        {
            Start();
            // Befund.pdf is placed straight into the template folder; Eigene.pdf comes in through
            // the copy action.
            File.WriteAllText(Path.Combine(data, "Vorlagen", "Befund.pdf"), "%PDF-1.4");
            var own = Path.Combine(db.Folder, "Eigene.pdf");
            File.WriteAllText(own, "%PDF-1.4");
            // "Eigene PDF laden" copies the file into the template folder.
            Assert.True(ctrl.HandleAction(ActionId.PDF_COPY_VORLAGE, own));
            var forms = (JALVORO.Engine.FrmVersionHandler)ctrl.DataProvider.GetDataModul("FrmVersionHandler");
            // DirList reflects the folder only after RefreshLocalFiles, so it is called after each
            // change.
            forms.RefreshLocalFiles();
            Assert.Equal(new[] { "Befund.pdf", "Eigene.pdf" }, forms.DirList.Formulars.Select(f => f.FileName).OrderBy(f => f));
            // DeleteFromDevice takes the chosen form entries, and after the refresh only
            // Eigene.pdf remains listed.
            forms.DeleteFromDevice(forms.DirList.Formulars.Where(f => f.FileName == "Befund.pdf").ToList());
            forms.RefreshLocalFiles();
            Assert.Equal(new[] { "Eigene.pdf" }, forms.DirList.Formulars.Select(f => f.FileName));
        }

        [Fact]
        public void ActionParametersTravelWithTheirType()
        {
            // A dictionary whose value is an int checks that the value keeps its type after the
            // round trip.
            var dict = new SerializableDict<string, object> { { "MobileTimeIntervall", 10000 } };
            var device = new FullSyncParams { SyncArt = FullSyncParams.Syncart.NeuesDevice, DeviceKey = "WINDOWS", SelectedClients = new[] { new RecordAnwender { Name = "PC1" } } };
            // The loop covers null, a string, an int, the dictionary and a FullSyncParams.
            foreach (var param in new object[] { null, "menSyncStarten", 5, dict, device })
            {
                var action = new JALVORO.TcpHandler.JalvoroAction { ActionParam = param.ObjectToBase64(), ActionType = JALVORO.TcpHandler.JalvoroConvertActionParam.GetActionType(param) };
                // The whole action is turned into base64 and back, as if sent over the wire,
                // before its parameter is converted.
                var back = JALVORO.TcpHandler.JalvoroConvertActionParam.ConvertActionParam(action.ObjectToBase64().FromBase64String<JALVORO.TcpHandler.JalvoroAction>());
                if (param is SerializableDict<string, object>)
                    Assert.Equal(10000, ((SerializableDict<string, object>)back)["MobileTimeIntervall"]);
                else if (param is FullSyncParams)
                    Assert.Equal("PC1 ", back.ToString());
                else
                    Assert.Equal(param, back);
            }
            // A parameter of another type travels as none.
            Assert.Equal(0, JALVORO.TcpHandler.JalvoroConvertActionParam.GetActionType(DateTime.Today));
        }
    

    }
}
