namespace ValreVio
{
    /// <summary>
    /// Entity Klasse für Entity EVwParteiobjekt
    /// </summary>
    public partial class EVwParteiobjekt
    {
    }
}
