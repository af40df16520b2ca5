namespace QuaneNo.Records.Anlage
{
    /// <summary>The fuel of a boiler, as the analyser import chooses the fuel by it.</summary>
    public interface IKessel
    {
        string Brennstoffart { get; }

        string Brennstofftyp { get; }
    }
}
