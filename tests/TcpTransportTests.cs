/*
 * Runs WcTcpServer and WcTcpClient against each other on a free loopback port. Messages received
 * on their threads reach the test thread through BlockingCollections, and each take waits up to 10
 * seconds. The server handler decodes each request with CreateTcpMessage and answers it by setting
 * e.Response. The client first gets a plain-text greeting, which must be taken before the real
 * messages. The last test checks decoding of text and null input without any network.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Unclassified.Net;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The transport of the remote service: WcTcpServer and WcTcpClient on 127.0.0.1.
    /// </summary>
    public class TcpTransportTests
    {
        /// <summary>
        /// Port 0 lets the OS pick an unused loopback port, and the listener is stopped so the
        /// server can bind it.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ClientMessageReachesServerAndReplyComesBack()
        {
            int port = FreePort();
            var server = new WcTcpServer("127.0.0.1", port);
            var serverReceived = new BlockingCollection<WcTcpMessage>();
            server.OnReceivedMessage += (s, e) =>
            {
                // This handler runs on a server thread, so the request is passed to the test
                // through the collection.
                var request = WcTcpMessage.CreateTcpMessage(e.Bytes);
                serverReceived.Add(request);
                // The reply echoes the request's Data under id 3, so the test can match the reply
                // to its request.
                e.Response = new WcTcpMessage(3, "Antwort", request.Data);
            };
            server.StartServer();

            var client = new WcTcpClient("127.0.0.1", port);
            var clientReceived = new BlockingCollection<byte[]>();
            client.OnReceivedMessage += (s, e) => clientReceived.Add(e.Bytes);
            client.StartClient();

            try
            {
                // The server greets every new client in plain text.
                Assert.True(clientReceived.TryTake(out byte[] greeting, 10000));
                Assert.Contains("is now connected to Server", Encoding.UTF8.GetString(greeting));

                // Sent only after the greeting is taken, so the next client take is the reply.
                client.SendMessage(new WcTcpMessage(2, "Aktion", "Daten"));

                Assert.True(serverReceived.TryTake(out WcTcpMessage request, 10000));
                Assert.Equal(2, request.MessId);
                Assert.Equal("Aktion", request.Message);
                Assert.Equal("Daten", request.Data);

                Assert.True(clientReceived.TryTake(out byte[] replyBytes, 10000));
                // The reply bytes are decoded the same way the server decoded the request.
                var reply = WcTcpMessage.CreateTcpMessage(replyBytes);
                Assert.Equal(3, reply.MessId);
                Assert.Equal("Antwort", reply.Message);
                Assert.Equal("Daten", reply.Data);
            }
            finally
            {
                // Runs even when an assertion fails: the quit message tells the server the client
                // is leaving, then the server stops.
                client.SendMessage(new WcTcpMessage(WcGlobalMessageIds.MESSAGE_ID_QUIT, null, null));
                server.StopServer();
            }
        }

        [Fact]
        public void BroadcastReachesConnectedClient()
        {
            int port = FreePort();
            var server = new WcTcpServer("127.0.0.1", port);
            server.StartServer();
            var client = new WcTcpClient("127.0.0.1", port);
            var clientReceived = new BlockingCollection<byte[]>();
            client.OnReceivedMessage += (s, e) => clientReceived.Add(e.Bytes);
            client.StartClient();
            try
            {
                // Discards the greeting so the next take is the broadcast.
                Assert.True(clientReceived.TryTake(out _, 10000));
                // Broadcast with null Data; only MessId and Message are checked.
                server.SendMessageToAllClients(new WcTcpMessage(1, "Status", null));
                Assert.True(clientReceived.TryTake(out byte[] bytes, 10000));
                var message = WcTcpMessage.CreateTcpMessage(bytes);
                Assert.Equal(1, message.MessId);
                Assert.Equal("Status", message.Message);
            }
            finally
            {
                server.StopServer();
            }
        }

        [Fact]
        public void PlainTextAndBrokenBytesBecomeTextAndErrorMessages()
        {
            var text = WcTcpMessage.CreateTcpMessage(Encoding.UTF8.GetBytes("hallo"));
            // Bytes that are not an encoded message become a text message carrying the whole
            // string.
            Assert.Equal(WcGlobalMessageIds.MESSAGE_ID_TEXT, text.MessId);
            Assert.Equal("hallo", text.Message);

            // Null input gives the error id instead of an exception.
            var error = WcTcpMessage.CreateTcpMessage(null);
            Assert.Equal(WcGlobalMessageIds.MESSAGE_ID_ERROR, error.MessId);
        }
    }
}
