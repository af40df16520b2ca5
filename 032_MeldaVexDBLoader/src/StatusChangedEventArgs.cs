using System;

namespace MeldaVex.DBLoader
{
    /// <summary>
    /// A status message of an engine (sent as a notification): its code and text.
    /// </summary>
    public class StatusChangedEventArgs : EventArgs
    {
        public StatusChangedEventArgs(int messId, string message, string clientName, string appName, DateTime zeitpunkt)
        {
            MessId = messId;
            Message = message;
        }

        public int MessId { get; }

        public string Message { get; }
    }
}
