namespace QuaneNo.Records.Anlage.Enumerations
{
    /// <summary>How an analyser's data stream is read.</summary>
    public enum MessungsParser
    {
        Default
    }
}
