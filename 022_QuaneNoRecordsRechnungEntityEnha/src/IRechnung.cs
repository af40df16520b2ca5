namespace QuaneNo.Records.Rechnung.Interfaces
{
    /// <summary>
    /// An invoice as the e-invoice sync reports it (notification 40005): its key and its e-invoice
    /// state.
    /// </summary>
    public interface IRechnung
    {
        string Kundendaten { get; }

        short? Eibstatus { get; set; }

        string Eibmessage { get; set; }
    }
}
