namespace MeldaVexContent.DokumentDbExchange
{
    /// <summary>
    /// Queue of commands a device sends in one exchange (written as JSON by
    /// DataExchange.WriteXmlFromQueue).
    /// </summary>
    public class DataCommandQueue
    {
    }
}
