using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using JALVORO.Engine.SyncWorker;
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
        private readonly int tcpPort = MailFixture.FreePort();

        /// <summary>The configuration with the TCP port of the service.</summary>
        private class TcpConfig : Config
        {
            private readonly int port;

            public TcpConfig(RemoteServiceTests t) : base(t)
            {
                port = t.tcpPort;
            }

            public override int JalvoroPort => port;
        }

        private ControllerClient StartClient(List<StatusChangedEventArgs> clientStatus, SilentViewGenerator vg = null)
        {
            var client = new ControllerClient(new Adapter(db, new TcpConfig(this)), vg ?? new SilentViewGenerator());
            var sh = (StatusEventHandler)client.DataProvider.GetDataModul("StatusEventHandler");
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
            var stopped = typeof(JALVORO.Engine.SyncService).GetField("stopped", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            var clientStatus = new List<StatusChangedEventArgs>();
            var client = StartClient(clientStatus);
            WaitFor(() => { lock (clientStatus) return clientStatus.Any(e => e.Message != null && e.Message.StartsWith("Connected to")); });
            Assert.True(client.HandleAction(ActionId.MENUITEMCLICK, "menSyncStarten"));
            WaitFor(() => !(bool)stopped.GetValue(ctrl.SyncService));
            // The pass the server started reports its steps to the client.
            WaitFor(() => { lock (clientStatus) return clientStatus.Any(e => e.ClientName == "PDA1"); });
        }

        [Fact]
        public void ClientWithoutServerSaysSo()
        {
            var clientStatus = new List<StatusChangedEventArgs>();
            var client = StartClient(clientStatus);
            Assert.True(client.HandleAction(ActionId.MENUITEMCLICK, "menSyncStarten"));
            WaitFor(() => { lock (clientStatus) return clientStatus.Any(e => e.Message == "Keine Verbindung zum Server"); });
        }
    

        /// <summary>gbak's folder, its login and the zip password, as run.sh writes them.</summary>
        private void GbakSettings()
        {
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "remote.appSettings.config"),
                $"<appSettings><add key=\"FirebirdDir\" value=\"/usr/bin\" /><add key=\"DbUser\" value=\"{db.Params.Username}\" />" +
                $"<add key=\"DbPassword\" value=\"{db.Params.Password}\" /><add key=\"ZipKey\" value=\"Schluessel\" /></appSettings>");
            ConfigurationManager.RefreshSection("appSettings");
        }

        [Fact]
        public void GbakBacksUpIntoTheEncryptedZipAndRestoresAReceivedFbk()
        {
            GbakSettings();
            Directory.CreateDirectory(Path.Combine(data, "SDF"));
            Start();
            var sh = (StatusEventHandler)ctrl.DataProvider.GetDataModul("StatusEventHandler");
            var dbParams = new DbParams { ServerName = "localhost", DbFile = db.Params.DbFile, Username = db.Params.Username, Password = db.Params.Password };
            int done = 0;
            new FbGbakHandler(dbParams, sh, data, m => done = m).CreateTransportableBackup(new List<RecordAnwender> { new RecordAnwender { Name = "PC1" } }, Path.Combine(data, "SDF", "BeldadexOR.fbk"));
            WaitFor(() => done == 1);
            string zip = Directory.GetFiles(Path.Combine(data, "LOG"), "0_PC1_*_DB.zip").Single();
            Assert.False(File.Exists(Path.Combine(data, "SDF", "BeldadexOR.fbk")));

            // The zip opens with the key only; its .fbk, received back, is restored beside the database.
            string fbk = Path.Combine(data, "LOG", "0_PC1_20260101120000.fbk");
            using (var zf = new ZipFile(zip))
            {
                var entry = zf.Cast<ZipEntry>().Single();
                Assert.True(entry.IsCrypted);
                zf.Password = "Schluessel";
                using (var s = zf.GetInputStream(entry))
                using (var f = File.Create(fbk))
                    s.CopyTo(f);
            }
            var target = new DbParams { ServerName = "localhost", DbFile = Path.Combine(db.Folder, "restored.fdb"), Username = db.Params.Username, Password = db.Params.Password };
            done = 0;
            new FbGbakHandler(target, sh, data, m => done = m).Restore(new FileInfo(fbk));
            WaitFor(() => done == 2);
            Assert.Equal("PDA1", new DbConnectionModulFirebird(target).ExecuteScalar("SELECT NAME FROM ANWENDER WHERE IDRANGE=1"));
            Assert.False(File.Exists(fbk));
        }
    }
}
