using System;
using System.Collections.Generic;
using System.Data;


namespace MeldaVex.DBConnection
{
    /// <summary>
    /// A row of a template table with the columns its SELECT gives, by name (any case).
    /// </summary>
    public class RecordFields : RecordBase, IRec
    {
        public Dictionary<string, object> Fields { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            Fields[propName] = reader.IsDBNull(index) ? null : reader.GetValue(index);
            return true;
        }

        public new object GetValue(string propName)
        {
            Fields.TryGetValue(propName, out var value);
            return value;
        }

        public override string ToString()
        {
            return string.Join(" ", Fields.Values);
        }
    }
}
