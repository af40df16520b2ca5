using System;
using System.Collections.Generic;
using System.Linq;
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
    }
}
