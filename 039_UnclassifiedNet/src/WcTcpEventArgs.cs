namespace Unclassified.Net
{
    /// <summary>
    /// Response and CloseTcp are never read by WcTcpClient; it only supplies Bytes.
    /// </summary>
    public class WcTcpEventArgs : System.EventArgs
    {
        public WcTcpEventArgs(byte[] bytes)
        {
            Bytes = bytes;
        }

        /// <summary>
        /// Bytes transfered between Server and Client
        /// </summary>
        public byte[] Bytes { get; }

        /// <summary>
        /// If the response is not null on the server it will be sent to the client
        /// </summary>
        public WcTcpMessage Response { get; set; }

        /// <summary>
        /// Indicates if the current Client should be closed. (Should only be used by the TcpServer)
        /// </summary>
        public bool CloseTcp { get; set; }
    }
}
