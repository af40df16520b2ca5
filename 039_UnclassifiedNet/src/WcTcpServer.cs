/*
 * Runs a TCP listener that wraps each accepted connection in an AsyncTcpClient, greets it, and
 * collects its incoming bytes until the text ends with the closing message tag. A complete message
 * is raised through OnReceivedMessage. Handlers fill in a response and a close flag on the event
 * args; the response is reported through OnSendMessage and sent back, then the connection is
 * closed if requested. Unfinished messages are held per client in a dictionary shared by all
 * receive callbacks. StartServer must run first, or StopServer and SendMessageToAllClients find no
 * server to act on.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Threading;

namespace Unclassified.Net
{
    public class WcTcpServer
    {
        private AsyncTcpListener server;
        /// <summary>
        /// Bytes of an unfinished message per client; an entry is taken out when the next chunk
        /// arrives and put back only if the joined bytes are still incomplete.
        /// </summary>
        private readonly ConcurrentDictionary<AsyncTcpClient, byte[]> pending = new ConcurrentDictionary<AsyncTcpClient, byte[]>();
        private string host;
        private int port;

        public event EventHandler<WcTcpEventArgs> OnReceivedMessage;
        public event EventHandler<WcTcpEventArgs> OnSendMessage;
        public event EventHandler<AsyncTcpEventArgs> OnTcpMessage;

        /// <summary>
        /// All handlers share one args object, so Response and CloseTcp hold whatever the last
        /// handler to set them left there.
        /// </summary>
        private void InvokeReceivedMessage(byte[] bytes, out WcTcpMessage response, out bool closeTcp)
        {
            var handler = OnReceivedMessage;
            WcTcpEventArgs args = new WcTcpEventArgs(bytes);
            handler?.Invoke(this, args);
            response = args.Response;
            closeTcp = args.CloseTcp;
        }

        private void InvokeSendMessage(byte[] bytes)
        {
            OnSendMessage?.Invoke(this, new WcTcpEventArgs(bytes));
        }

        private void InvokeTcpMessage(string message)
        {
            OnTcpMessage?.Invoke(this, new AsyncTcpEventArgs(message, null));
        }

        public WcTcpServer(string host, int port)
        {
            this.port = port;
            this.host = host;
        }

        public void StartServer()
        {
            IPAddress iPAddress = null;
            if (!string.IsNullOrEmpty(this.host))
            {
                // Takes only the first resolved address; with a null or empty host the listener
                // binds to IPv6Any instead.
                iPAddress = Dns.GetHostEntry(this.host)?.AddressList[0];
            }
            this.server = new AsyncTcpListener
            {
                IPAddress = iPAddress ?? IPAddress.IPv6Any,
                Port = this.port,
                ClientConnectedCallback = async (TcpClient tcpClient) => 
                        await new AsyncTcpClient
                        {
                            ServerTcpClient = tcpClient,
                            ConnectedCallback = async (AsyncTcpClient serverClient, bool isReconnected) => await this.SendGreetingMessage(tcpClient, serverClient),
                            ReceivedCallback = async (AsyncTcpClient serverClient, int count) =>
                                await this.ProcessIncomingMessage(serverClient, count),
                                
                        }.RunAsync(),
            };

            // Forwards the listener's diagnostic text to OnTcpMessage subscribers.
            this.server.Message += (object s, AsyncTcpEventArgs a) =>
            {
                this.InvokeTcpMessage(a.Message);
            };

            server.RunAsync();
        }


        public void StopServer()
        {
            server?.Stop(true);
        }

        /// <summary>
        /// Serializes once and writes the same bytes to each client in turn, skipping clients that
        /// report no connected socket; as async void, the caller cannot await completion.
        /// </summary>
        public async void SendMessageToAllClients(WcTcpMessage tcpMessage)
        {
            var bytes = tcpMessage.ToArray();
            ArraySegment<byte> data = new ArraySegment<byte>(bytes);
            if (server?.Clients == null)
            {
                return;
            }

            foreach (var client in server.Clients.Keys)
            {
                if (client.Client?.Connected == true)
                {
                    try
                    {
                        await client.GetStream().WriteAsync(data.Array, data.Offset, data.Count);
                    }
                    catch (IOException)
                    {
                        // The client went away during the write; continue with the others.
                    }
                    catch (InvalidOperationException)
                    {
                        // The client was closed or disposed before the write; continue with the others.
                    }
                }
            }
        }


        private async Task ProcessIncomingMessage(AsyncTcpClient serverClient, int count)
        {
            // Takes exactly the reported count from the buffer, so each callback sees only its own
            // new bytes. A message that comes in several reads (a device's parameters are larger
            // than one read) is kept until its closing tag has arrived.
            var bytes = serverClient.ByteBuffer.Dequeue(count);
            // Example: a first read of "<WcTcpMessage><A>" is stored here; a second read of
            // "1</A></WcTcpMessage>" is appended to it, the joined text ends with the tag, and the
            // handler is raised once with both parts.
            if (pending.TryRemove(serverClient, out byte[] head))
                bytes = head.Concat(bytes).ToArray();
            // Trailing whitespace such as a newline after the closing tag still counts as
            // complete.
            if (!Encoding.UTF8.GetString(bytes).TrimEnd().EndsWith("</WcTcpMessage>"))
            {
                pending[serverClient] = bytes;
                return;
            }
            InvokeReceivedMessage(bytes, out WcTcpMessage response, out bool closeTcp);
            bytes = await SendTcpMessage(serverClient, response);
            // The disconnect comes only after the response, if any, has been sent.
            if (closeTcp)
            {
                serverClient.Disconnect();
            }
        }

        /// <summary>
        /// With a null response nothing is reported or sent and null is returned; otherwise the
        /// sent bytes are returned.
        /// </summary>
        private async Task<byte[]> SendTcpMessage(AsyncTcpClient serverClient, WcTcpMessage response)
        {
            if (response != null)
            {
                var bytes = response.ToArray();
                InvokeSendMessage(bytes);
                await serverClient.Send(new ArraySegment<byte>(bytes, 0, bytes.Length), default(CancellationToken));
                return bytes;
            }

            return null;
        }

        /// <summary>
        /// Waits 50 ms, then sends the remote endpoint as plain UTF-8 text rather than a
        /// WcTcpMessage, reporting it through OnSendMessage first.
        /// </summary>
        private async Task SendGreetingMessage(TcpClient tcpClient, AsyncTcpClient serverClient)
        {
            await Task.Delay(50);
            var bytes = System.Text.Encoding.UTF8.GetBytes($"{tcpClient.Client.RemoteEndPoint} is now connected to Server.");
            InvokeSendMessage(bytes);
            await serverClient.Send(new ArraySegment<byte>(bytes, 0, bytes.Length), default(CancellationToken));
        }
    }
}
