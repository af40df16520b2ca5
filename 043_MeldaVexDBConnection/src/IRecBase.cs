using System.Collections.Generic;

namespace MeldaVex.DBConnection
{
    /// <summary>
    /// What the post and the exchange code read of a record.
    /// </summary>
    public interface IRecBase
    {
        RecordBase.UpdateStates UpdateState { get; }

        List<string> ChangedRecords { get; }

        TableDescription Table { get; }

        object GetValue(string propName);

        object GetKeyId();
    }
}
