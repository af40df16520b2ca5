namespace EIB.Engine
{
    /// <summary>
    /// A status line of the e-invoice sync (notification 40002): positive MessId for progress and
    /// success, negative for an error, whose Details say why.
    /// </summary>
    public class EibSyncState
    {
        public EibSyncState(int messId, string message, string details = null)
        {
            MessId = messId;
            Message = message;
            Details = details;
        }

        public int MessId { get; }

        public string Message { get; }

        public string Details { get; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Details) ? Message : Message + ": " + Details;
        }
    }
}
