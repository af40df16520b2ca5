namespace Unclassified.Net
{
    /// <summary>
    /// Defines the global message ids that are used with <see cref="WcTcpMessage"/>. Add your own client specific message ids in seperate classes.
    /// </summary>
    public class WcGlobalMessageIds
    {
        /// <summary>
        /// Used when the Client wants to quit
        /// </summary>
        public const int MESSAGE_ID_QUIT = -1;

        /// <summary>
        /// Used when there is an error with the MessageStream
        /// </summary>
        public const int MESSAGE_ID_ERROR = -2;

        /// <summary>
        /// Simple Message that contains plaintext
        /// </summary>
        public const int MESSAGE_ID_TEXT = 0;
    }
}
