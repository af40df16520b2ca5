using System.Collections;

namespace MeldaVex.DBConnection
{
    /// <summary>A record list whatever its record type (the lists the templates bind to).</summary>
    public interface IRecordList : IList
    {
    }
}
