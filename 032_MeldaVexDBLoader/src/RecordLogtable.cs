/*
 * Loads table settings from a data reader through LoadProperty and exposes them read-only: table
 * name, the SQL_INSERT text, sync write and read values, and table options. Columns it does not
 * handle go to the base class.
 */
using System.Data;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
  public class RecordLogtable:RecordId
  {
    #region Felder

    private string tabname;
    private string binaryInfo;
    private short syncWrite;
    private short syncRead;
    private string tabOptions;
    #endregion

    #region Eigenschaften

    /// <summary>
    /// Gets the tabname.
    /// </summary>
    /// <value>The tabname.</value>
    public string Tabname
    {
      get { return tabname; }
    }

    /// <summary>
    /// Gets the binary information.
    /// </summary>
    /// <value>The binary information.</value>
    public string BinaryInfo
    {
      get { return binaryInfo; }
    }

    public short SyncWrite
    {
      get { return syncWrite; }
    }

    public short SyncRead
    {
      get { return syncRead; }
    }

    /// <summary>
    /// Gets the tab options.
    /// </summary>
    /// <value>The tab options.</value>
    public string TabOptions
    {
      get { return tabOptions; }
    }

    #endregion

    #region LoadProperty Overridings

    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
      switch (propName)
      {
        case "TABNAME":
          tabname = reader.GetString(index).ToUpper();
          return true;
        // The SQL_INSERT column is stored upper-cased and exposed as BinaryInfo.
        case "SQL_INSERT":
          binaryInfo = reader.GetString(index).ToUpper();
          return true;
        case "SYNCWRITE":
          // Both sync columns are read as 16-bit integers.
          syncWrite = reader.GetInt16(index);
          return true;
        case "SYNCREAD":
          syncRead = reader.GetInt16(index);
          return true;
        case "TABOPTIONS":
          // Only TABOPTIONS checks for DBNull, which it turns into an empty string.
          tabOptions = reader.IsDBNull(index) ? "" : reader.GetString(index);
          return true;
        default:
          return base.LoadProperty(reader, propName, index);
      }
    }
    #endregion
  }
}
