// Stand-in for the AsyncTcpClient of the Unclassified.Net library (not served here): a small
// working TCP client written from the calls in 039_UnclassifiedNet, the members they use only.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Unclassified.Net
{
    public class AsyncTcpClient
    {
        private readonly TaskCompletionSource<bool> closedTcs = new TaskCompletionSource<bool>();
        private readonly TaskCompletionSource<bool> receivedTcs = new TaskCompletionSource<bool>();
        private TcpClient tcpClient;
        private NetworkStream stream;

        public IPAddress IPAddress { get; set; }
        public int Port { get; set; }

        /// <summary>An accepted connection of a listener; when set, RunAsync does not connect.</summary>
        public TcpClient ServerTcpClient { get; set; }
        public EndPoint RemoteEndPoint { get; set; }

        public Func<AsyncTcpClient, bool, Task> ConnectedCallback { get; set; }
        public Func<AsyncTcpClient, int, Task> ReceivedCallback { get; set; }
        public Action<AsyncTcpClient, bool> ClosedCallback { get; set; }

        public event EventHandler<AsyncTcpEventArgs> Message;

        public ByteBuffer ByteBuffer { get; } = new ByteBuffer();

        /// <summary>Completes when the connection is closed.</summary>
        public Task ClosedTask => closedTcs.Task;

        /// <summary>Completes when the first data has arrived or the connection is closed.</summary>
        public Task WaitAsync() => Task.WhenAny(receivedTcs.Task, closedTcs.Task);

        /// <summary>
        /// This stub connects once to IPAddress and Port, with no connect timeout, host name lookup
        /// or automatic reconnect as the library's client offers; once the stream ends or fails,
        /// the client stays closed.
        /// </summary>
        public async Task RunAsync()
        {
            bool remoteClosed = false;
            Task connected = Task.CompletedTask;
            try
            {
                tcpClient = ServerTcpClient;
                if (tcpClient == null)
                {
                    tcpClient = new TcpClient(IPAddress.AddressFamily);
                    await tcpClient.ConnectAsync(IPAddress, Port);
                }
                RemoteEndPoint = tcpClient.Client.RemoteEndPoint;
                stream = tcpClient.GetStream();
                OnMessage("Connected to " + RemoteEndPoint);
                if (ConnectedCallback != null)
                {
                    connected = ConnectedCallback(this, false);
                }

                var buffer = new byte[10240];
                while (true)
                {
                    int count = await stream.ReadAsync(buffer, 0, buffer.Length);
                    if (count == 0)
                    {
                        remoteClosed = true;
                        break;
                    }
                    ByteBuffer.Enqueue(buffer, count);
                    receivedTcs.TrySetResult(true);
                    if (ReceivedCallback != null)
                    {
                        await ReceivedCallback(this, count);
                    }
                }
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is System.IO.IOException || ex is SocketException || ex is InvalidOperationException)
            {
                OnMessage("Connection closed: " + ex.Message, ex);
            }
            finally
            {
                tcpClient?.Close();
                closedTcs.TrySetResult(true);
                ClosedCallback?.Invoke(this, remoteClosed);
            }
            try
            {
                await connected;
            }
            catch (Exception ex)
            {
                OnMessage(ex.Message, ex);
            }
        }

        public async Task Send(ArraySegment<byte> data, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (stream == null)
            {
                throw new InvalidOperationException("Not connected");
            }
            await stream.WriteAsync(data.Array, data.Offset, data.Count, cancellationToken);
        }

        public void Disconnect()
        {
            tcpClient?.Close();
        }

        private void OnMessage(string text, Exception exception = null)
        {
            Message?.Invoke(this, new AsyncTcpEventArgs(text, exception));
        }
    }
}
