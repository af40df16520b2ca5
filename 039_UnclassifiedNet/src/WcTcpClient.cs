using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Unclassified.Net
{
    public class WcTcpClient
    {
        #region Events

        /// <summary>
        /// A message is recieved from the server
        /// </summary>
        public event EventHandler<WcTcpEventArgs> OnReceivedMessage;

        /// <summary>
        /// A message is send to the server
        /// </summary>
        public event EventHandler<WcTcpEventArgs> OnSendMessage;

        /// <summary>
        /// Some messages from the used TcpClient (Message & Errors) are <br/>
        /// transferres as EventArgs. 
        /// </summary>
        public event EventHandler<AsyncTcpEventArgs> OnTcpMessage;

        /// <summary>
        /// Invokes the <see cref="OnReceivedMessage"/>-Event
        /// </summary>
        private void InvokeReceivedMessage(byte[] bytes)
        {
            OnReceivedMessage?.Invoke(this, new WcTcpEventArgs(bytes));
        }

        /// <summary>
        /// Invokes the <see cref="OnSendMessage"/> Event
        /// </summary>
        private void InvokeSendMessage(byte[] bytes)
        {
            OnSendMessage?.Invoke(this, new WcTcpEventArgs(bytes));
        }

        /// <summary>
        /// Invokes the <see cref="OnTcpMessage"/> Event
        /// </summary>
        private void InvokeTcpMessage(AsyncTcpEventArgs eventArgs)
        {
            OnTcpMessage?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Invokes the <see cref="OnTcpMessage"/> Event
        /// </summary>
        private void InvokeTcpMessage(string message)
        {
            OnTcpMessage?.Invoke(this, new AsyncTcpEventArgs(message));
        }

        #endregion

        #region Properties 

        /// <summary>
        /// Is Connected to TcpServer
        /// </summary>
        public bool IsConnected { get; private set; }

        #endregion

        #region Variables

        /// <summary>
        /// Implicit time between sending and receiving
        /// </summary>
        private const int RESPOND_TIME = 500;

        /// <summary>
        /// Hostname of TcpClient
        /// </summary>
        private string host;

        /// <summary>
        /// Port of TcpClient
        /// </summary>
        private int port;

        /// <summary>
        /// Will be sent next
        /// </summary>
        private WcTcpMessage message;

        #endregion
        
        /// <summary>
        /// Constructor of the TcpClient, see Constructor of <see cref="WcTcpClient"/> 
        /// to use the TcpClient.
        /// </summary>
        /// <param name="host">Hostname of TcpClient</param>
        /// <param name="port">Port of TcpClient</param>
        public WcTcpClient(string host, int port)
        {
            this.port = port;
            this.host = host;
        }

        /// <summary>
        /// Start the client
        /// </summary>
        public void StartClient()
        {
            // The first resolved address is used. IPv6 loopback is used only when the lookup
            // returns no entry.
            IPAddress address = Dns.GetHostEntry(host)?.AddressList[0];
            
            AsyncTcpClient asyncTcpClient = new AsyncTcpClient {
                IPAddress = address ?? IPAddress.IPv6Loopback,
                Port = port,
                ConnectedCallback = async ( c, isReconnected) =>
                {
                    IsConnected = true;

                    // Waits a further RESPOND_TIME (500 ms) after WaitAsync before taking the
                    // first queued message.
                    await c.WaitAsync();
                    await Task.Delay(RESPOND_TIME);

                    // Each pass races the poll for the next queued message against the connection
                    // closing. The loop ends on close or on a QUIT message.
                    while(true)
                    {
                        CancellationTokenSource messageEnteredCts = new CancellationTokenSource();
                        var messageEnteredTask = GetMessageText(messageEnteredCts.Token);
                        var completed=await Task.WhenAny(
                            messageEnteredTask,
                            c.ClosedTask
                        );

                        if(completed == c.ClosedTask) // ClosedTask
                        {
                            // The abandoned poll throws OperationCanceledException at its next
                            // check, within 500 ms. It is not awaited.
                            messageEnteredCts.Cancel();
                            break;
                        }
                        if(completed == messageEnteredTask) // MessageEnteredTask
                        {
                            WcTcpMessage message = await messageEnteredTask;

                            // A QUIT message is never sent to the peer; it only disconnects this
                            // side.
                            if (message.MessId == WcGlobalMessageIds.MESSAGE_ID_QUIT)
                            {
                                c.Disconnect();
                                break;
                            }

                            byte[] byteArray = message.ToArray();

                            // ToArray returns null when serialization fails, so such a message is
                            // dropped without raising OnSendMessage.
                            if (byteArray != null)
                            {
                                // Raised before Send, so handlers see the bytes even if sending
                                // then fails.
                                InvokeSendMessage(byteArray);
                                await c.Send(new ArraySegment<byte>(byteArray, 0, byteArray.Length));
                            }
                        }
                    }
                },
                ReceivedCallback = (c,count) => 
                {
                    // A read may deliver several messages at once: each message starts with the
                    // UTF-8 byte order mark, so one event is raised per message.
                    byte[] receivedBuffer = c.ByteBuffer.Dequeue(count);
                    int start = 0;
                    for (int i = 1; i <= receivedBuffer.Length; i++)
                    {
                        if (i == receivedBuffer.Length || receivedBuffer[i] == 0xEF && i + 2 < receivedBuffer.Length && receivedBuffer[i + 1] == 0xBB && receivedBuffer[i + 2] == 0xBF)
                        {
                            InvokeReceivedMessage(receivedBuffer.Skip(start).Take(i - start).ToArray());
                            start = i;
                        }
                    }

                    return Task.CompletedTask;
                },
                ClosedCallback = (c,b) => 
                { 
                    IsConnected = false; 
                } 
            };

            asyncTcpClient.Message += (object s,AsyncTcpEventArgs a) => InvokeTcpMessage(a);

            // Not awaited, so StartClient returns before connecting and IsConnected stays false
            // until ConnectedCallback runs.
            asyncTcpClient.RunAsync();
        }

        /// <summary>
        /// Sets a TcpMessage, that will be sent next
        /// </summary>
        /// <param name="tcpMessage">TcpMessage that will be sent next to the TcpServer</param>
        public void SendMessage(WcTcpMessage tcpMessage)
        {
            // Single slot: a second call before the poll picks it up replaces the first, so only
            // the latest message is sent.
            message = tcpMessage;
        }

        /// <summary>
        /// Sets a TcpMessage that will be sent next
        /// </summary>
        /// <param name="messText">Message that will be sent next to the TcpServer</param>
        public void SendMessage(string messText)
        {
            message = new WcTcpMessage(messText);
        }

        /// <summary>
        /// Get a TcpMessage 
        /// </summary>
        /// <param name="cancellationToken"><see cref="CancellationToken"/></param>
        /// <returns>Task of TcpMessageText</returns>
        private async Task<WcTcpMessage> GetMessageText(CancellationToken cancellationToken)
        {
            // Polls every RESPOND_TIME, so a message waits up to 500 ms before sending.
            // Cancellation is checked only while nothing is queued.
            while(message == null)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await Task.Delay(RESPOND_TIME);
            }

            WcTcpMessage tempMessage = message;
            message = null;
            return tempMessage; 
        }
    }
}
