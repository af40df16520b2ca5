using ValreVio;

namespace QuaneNo.Records
{
    /// <summary>
    /// Location record, adding nothing to EOrt.
    /// </summary>
    public class RecordOrt : EOrt { }
}
