// Stand-in for the non-generic AsyncTcpListener of the Unclassified.Net library (not served
// here): accepts TCP connections and hands each to ClientConnectedCallback, or to the
// OnClientConnected override of a subclass.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Unclassified.Net
{
    public class AsyncTcpListener
    {
        private TcpListener listener;

        public IPAddress IPAddress { get; set; } = IPAddress.IPv6Any;
        public int Port { get; set; }

        public Func<TcpClient, Task> ClientConnectedCallback { get; set; }

        /// <summary>The connected clients; the value is unused.</summary>
        public ConcurrentDictionary<TcpClient, bool> Clients { get; } = new ConcurrentDictionary<TcpClient, bool>();

        public event EventHandler<AsyncTcpEventArgs> Message;

        public async Task RunAsync()
        {
            listener = new TcpListener(IPAddress, Port);
            if (IPAddress.Equals(IPAddress.IPv6Any))
            {
                listener.Server.DualMode = true;
            }
            listener.Start();
            OnMessage("Waiting for connections on " + listener.LocalEndpoint);
            try
            {
                while (true)
                {
                    TcpClient tcpClient = await listener.AcceptTcpClientAsync();
                    Clients[tcpClient] = true;
                    var task = RunClient(tcpClient);
                }
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is SocketException || ex is InvalidOperationException)
            {
                OnMessage("Listener stopped");
            }
        }

        private async Task RunClient(TcpClient tcpClient)
        {
            try
            {
                await OnClientConnected(tcpClient);
            }
            catch (Exception ex)
            {
                OnMessage(ex.Message, ex);
            }
            finally
            {
                Clients.TryRemove(tcpClient, out _);
                tcpClient.Close();
            }
        }

        public void Stop(bool closeClients)
        {
            listener?.Stop();
            if (closeClients)
            {
                foreach (var client in Clients.Keys)
                {
                    client.Close();
                }
            }
        }

        protected virtual Task OnClientConnected(TcpClient tcpClient)
        {
            return ClientConnectedCallback != null ? ClientConnectedCallback(tcpClient) : Task.CompletedTask;
        }

        private void OnMessage(string text, Exception exception = null)
        {
            Message?.Invoke(this, new AsyncTcpEventArgs(text, exception));
        }
    }
}
