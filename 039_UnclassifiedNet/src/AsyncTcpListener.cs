/*
 * Makes the listener create a new TClient for each accepted connection, give it the accepted
 * TcpClient and its remote endpoint, and then run it.
 */
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Unclassified.Net
{
    public class AsyncTcpListener<TClient> : AsyncTcpListener where TClient : AsyncTcpClient,new()
    {
        public AsyncTcpListener() { }

        /// <inheritdoc />
        protected override Task OnClientConnected(TcpClient tcpClient)
        {
            TClient asyncTcpClient = new TClient { ServerTcpClient = tcpClient, RemoteEndPoint = tcpClient.Client.RemoteEndPoint
            };

            // The returned task is the client's RunAsync task, so OnClientConnected completes only
            // when that task does.
            return asyncTcpClient.RunAsync();
        }
    }
}
