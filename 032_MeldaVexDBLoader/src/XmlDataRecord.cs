/*
 * Holds one table row as a list of name/value pairs, together with a table name, id, state and an
 * optional year. Field names are matched case-insensitively with the invariant culture, and the
 * first matching pair wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WNClassLibrary;

namespace MeldaVex.DBLoader
{
  public class XmlDataRecord
  {
    public string TableName { get; set; }

    public int TableId { get; set; }

    public int State { get; set; }

    public short? Jahr { get; }

    public List<DataPair> Valuelist { get; }

    public XmlDataRecord(short? jahr)
    {
      Valuelist = new List<DataPair>();
      Jahr = jahr;
    }

    public bool Contains(string fieldName)
    {
      return Valuelist.FirstOrDefault(p => p.Name.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase)) != null;
    }

    public object GetValue(string fieldName)
    {
      return Valuelist.FirstOrDefault(p => p.Name.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase))?.Value;
    }

    /// <summary>
    /// Overwrites the first pair with a matching name, or appends a new pair under the given
    /// spelling.
    /// </summary>
    public void SetValue(string fieldName, object value)
    {
      var pair = Valuelist.FirstOrDefault(p => p.Name.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase));
      if (pair == null)
      {
        Valuelist.Add(new DataPair() { Name = fieldName, Value = value });
        return;
      }
      pair.Value = value;
    }

    /// <summary>
    /// Quotes the value for SQL command text and doubles apostrophes, so it's becomes 'it''s'. A
    /// missing or null value gives unquoted NULL.
    /// </summary>
    public string GetCommandValue(string fieldName)
    {
      var value = GetValue(fieldName);
      if (value == null)
        return "NULL";

      return "'" + value.ToString()?.Replace("'", "''") + "'";
    }

    public string ToXmlString()
    {
      var sb = new System.Text.StringBuilder();
      foreach (var pair in Valuelist)
      {
        // Uses the same value encoding as WriteXmlData but adds no table-name wrapper.
        sb.AppendLine("<property Name=\"" + pair.Name + "\" Value=\"" + DataExchange.GetXmlString(pair.Value) + "\" />");
      }
      return sb.ToString();
    }
  }
}
