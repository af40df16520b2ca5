using System;

namespace MeldaVex.DBLoader
{
    /// <summary>The kind of a status message of the remote service.</summary>
    public enum StatusMessageTyp
    {
        Ausfuehren,
        AktuellerStatus,
        FehlerMeldung,
        UpdateHistory
    }

    public delegate void StatusChangedEventHandler(object sender, StatusChangedEventArgs e);

    /// <summary>
    /// A status message of an engine (sent as a notification): its code and text, the device and
    /// the work step it belongs to and the progress of that step.
    /// </summary>
    [Serializable]
    public class StatusChangedEventArgs : EventArgs
    {
        public StatusChangedEventArgs()
        {
            Zeitpunkt = DateTime.Now;
        }

        public StatusChangedEventArgs(int messId, string message) : this()
        {
            MessId = messId;
            Message = message;
        }

        public StatusChangedEventArgs(int messId, string message, string clientName) : this(messId, message)
        {
            ClientName = clientName;
        }

        public StatusChangedEventArgs(int messId, string message, string clientName, Exception exception) : this(messId, message, clientName)
        {
            Exception = exception;
            if (exception != null)
                ZusatzInfo = exception.Message;
        }

        public StatusChangedEventArgs(int messId, string message, string clientName, string appName) : this(messId, message, clientName)
        {
            AppName = appName;
        }

        public StatusChangedEventArgs(int messId, string message, string clientName, string appName, DateTime zeitpunkt)
            : this(messId, message, clientName, appName)
        {
            Zeitpunkt = zeitpunkt;
        }

        public int MessId { get; set; }

        public string Message { get; set; }

        public string ClientName { get; set; }

        public string AppName { get; set; }

        public DateTime Zeitpunkt { get; set; }

        /// <summary>The work step (task id or step key) the message belongs to.</summary>
        public string WorkFlowKey { get; set; }

        public int MaxCnt { get; set; }

        public int CurrCnt { get; set; }

        public string ZusatzInfo { get; set; }

        /// <summary>The devices the message is about (names separated by ';').</summary>
        public string MobileClients { get; set; }

        public StatusMessageTyp MessageTyp { get; set; }

        [NonSerialized]
        private Exception exception;

        [System.Xml.Serialization.XmlIgnore]
        public Exception Exception { get => exception; set => exception = value; }
    }
}
