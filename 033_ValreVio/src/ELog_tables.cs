/*
 * Defines DiLog_tables, a set of table-level settings and SQL text columns, and the ELog_tables
 * record that wraps it. ELog_tables derives from RecordBase rather than RecordId, so it has no Id
 * forwarding, and Tabid is an ordinary field. Getters read the item, setters store what
 * SetPropValue returns, and LoadProperty maps an upper-case column name to a typed reader call.
 * InternalCheckValue limits Activity_typ to a fixed set of one-character codes and leaves every
 * other field to the base check.
 */
using System;
using System.Data;
using WNClassLibrary.BaseFunctions;
using MeldaVex.DBConnection;

/********************************************* TABLE LOG_TABLES *****************************************************/


namespace ValreVio {
  /// <summary>
  /// Plain holder of the row values; it derives from DiBase rather than DiId, which matches the
  /// record's RecordBase base.
  /// </summary>
  public class DiLog_tables : DiBase {
    [DbProperty]
    public short? Tabid { get; set; }

    [DbProperty]
    public string Tabname { get; set; }

    [DbProperty]
    public string Activity_typ { get; set; }

    [DbProperty]
    public string Activity_content { get; set; }

    [DbProperty]
    public string Sql_select { get; set; }

    [DbProperty]
    public string Sql_insert { get; set; }

    [DbProperty]
    public string Sql_update { get; set; }

    [DbProperty]
    public string Sql_delete { get; set; }

    [DbProperty]
    public string Sql_load { get; set; }

    [DbProperty]
    public short? Syncwrite { get; set; }

    [DbProperty]
    public short? Syncread { get; set; }

    [DbProperty]
    public string Taboptions { get; set; }
  }

  public class ELog_tables : RecordBase {
    /// <summary>
    /// Backing field for the lazily created item; it stays null until Ditem is first read.
    /// </summary>
    private DiLog_tables ditem;

    public DiLog_tables Ditem {
      get {
        return ditem ?? (ditem = CreateDataItem() as DiLog_tables);
      }
    }

    protected override DiBase CreateDataItem() {
      return new DiLog_tables();
    }

    public override T GetData<T>() {
      return Ditem as T;
    }

    /// <summary>
    /// Writes go straight to the item rather than through the properties, so these defaults bypass
    /// SetPropValue. Tabid starts at 0, not null. The Sql_* strings, Taboptions and the two sync
    /// flags keep their null defaults.
    /// </summary>
    public ELog_tables() {
      Ditem.Tabid = 0;
      Ditem.Tabname = null;
      Ditem.Activity_typ = null;
      Ditem.Activity_content = null;
    }

    /// <summary>
    /// Nullable, though the constructor starts it at 0; LoadProperty reads it with GetInt16, as it
    /// does Syncwrite and Syncread.
    /// </summary>
    public short? Tabid {
      get { return Ditem.Tabid; }
      set { Ditem.Tabid = SetPropValue("Tabid", Ditem.Tabid, value, true); }
    }

    public string Tabname {
      get { return Ditem.Tabname; }
      set { Ditem.Tabname = SetPropValue("Tabname", Ditem.Tabname, value, true); }
    }

    public string Activity_typ {
      get { return Ditem.Activity_typ; }
      set { Ditem.Activity_typ = SetPropValue("Activity_typ", Ditem.Activity_typ, value, true); }
    }

    public string Activity_content {
      get { return Ditem.Activity_content; }
      set { Ditem.Activity_content = SetPropValue("Activity_content", Ditem.Activity_content, value, true); }
    }

    public string Sql_select {
      get { return Ditem.Sql_select; }
      set { Ditem.Sql_select = SetPropValue("Sql_select", Ditem.Sql_select, value, true); }
    }

    public string Sql_insert {
      get { return Ditem.Sql_insert; }
      set { Ditem.Sql_insert = SetPropValue("Sql_insert", Ditem.Sql_insert, value, true); }
    }

    public string Sql_update {
      get { return Ditem.Sql_update; }
      set { Ditem.Sql_update = SetPropValue("Sql_update", Ditem.Sql_update, value, true); }
    }

    public string Sql_delete {
      get { return Ditem.Sql_delete; }
      set { Ditem.Sql_delete = SetPropValue("Sql_delete", Ditem.Sql_delete, value, true); }
    }

    public string Sql_load {
      get { return Ditem.Sql_load; }
      set { Ditem.Sql_load = SetPropValue("Sql_load", Ditem.Sql_load, value, true); }
    }

    public short? Syncwrite {
      get { return Ditem.Syncwrite; }
      set { Ditem.Syncwrite = SetPropValue("Syncwrite", Ditem.Syncwrite, value, true); }
    }

    public short? Syncread {
      get { return Ditem.Syncread; }
      set { Ditem.Syncread = SetPropValue("Syncread", Ditem.Syncread, value, true); }
    }

    public string Taboptions {
      get { return Ditem.Taboptions; }
      set { Ditem.Taboptions = SetPropValue("Taboptions", Ditem.Taboptions, value, true); }
    }

    /// <summary>
    /// Matches the string CheckPrefix returns for propName against upper-case column names. A match
    /// stores the value and returns true, and anything else goes to base.LoadProperty. Int16
    /// columns need the (short?)null cast so both branches of the conditional share a nullable
    /// type.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index) {
      switch (CheckPrefix(propName)) {
        case "TABID":
          Ditem.Tabid = reader.IsDBNull(index) ? (short?) null : reader.GetInt16(index);
          return true;
        case "TABNAME":
          Ditem.Tabname = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "ACTIVITY_TYP":
          Ditem.Activity_typ = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "ACTIVITY_CONTENT":
          Ditem.Activity_content = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "SQL_SELECT":
          Ditem.Sql_select = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "SQL_INSERT":
          Ditem.Sql_insert = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "SQL_UPDATE":
          Ditem.Sql_update = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "SQL_DELETE":
          Ditem.Sql_delete = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "SQL_LOAD":
          Ditem.Sql_load = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "SYNCWRITE":
          Ditem.Syncwrite = reader.IsDBNull(index) ? (short?) null : reader.GetInt16(index);
          return true;
        case "SYNCREAD":
          Ditem.Syncread = reader.IsDBNull(index) ? (short?) null : reader.GetInt16(index);
          return true;
        case "TABOPTIONS":
          Ditem.Taboptions = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        default:
          return base.LoadProperty(reader, propName, index);
      }
    }

    /// <summary>
    /// Null is accepted for every field before any check runs, so clearing a value never fails
    /// here. Any exception inside, including one from the base check, becomes false.
    /// </summary>
    protected override bool InternalCheckValue(object value, string paramName) {
      try {
        if (value == null)
          return true;
        var result = true;
        // The field name is upper-cased, so "Activity_typ" and "ACTIVITY_TYP" reach the same case.
        // The value itself is compared case-sensitively.
        switch (paramName.ToUpper()) {
          default:
            result = base.InternalCheckValue(value, paramName);
            break;
          // Accepts exactly seventeen one-character strings: T, K, D, C, R, A, M, B, E, O, F, S
          // and 1 through 5. A match breaks out with result still true, and a value that matches
          // none falls through to result = false. For example, "M" passes, but "m" and "TK" fail.
          // A char 'T' also fails, because object.Equals treats a char and a string as unequal.
          case "ACTIVITY_TYP":
            if (Equals(value, "T"))
              break;
            if (Equals(value, "K"))
              break;
            if (Equals(value, "D"))
              break;
            if (Equals(value, "C"))
              break;
            if (Equals(value, "R"))
              break;
            if (Equals(value, "A"))
              break;
            if (Equals(value, "M"))
              break;
            if (Equals(value, "B"))
              break;
            if (Equals(value, "E"))
              break;
            if (Equals(value, "O"))
              break;
            if (Equals(value, "F"))
              break;
            if (Equals(value, "S"))
              break;
            if (Equals(value, "1"))
              break;
            if (Equals(value, "2"))
              break;
            if (Equals(value, "3"))
              break;
            if (Equals(value, "4"))
              break;
            if (Equals(value, "5"))
              break;
            result = false;
            break;
        }
        return result;
      } catch (Exception) {
        return false;
      }
    }
  }
}
