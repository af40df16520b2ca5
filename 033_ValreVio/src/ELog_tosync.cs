/*
 * Defines DiLog_tosync with three nullable columns and the ELog_tosync record that wraps it and
 * forwards Id to the item. Status is stored and loaded as a string, yet InternalCheckValue accepts
 * it only if it converts to a 16-bit integer from 0 to 9. Idrange and Chainedid get no extra check
 * beyond the base.
 */
using System;
using System.Data;
using WNClassLibrary.BaseFunctions;
using MeldaVex.DBConnection;

/********************************************* TABLE LOG_TOSYNC *****************************************************/


namespace ValreVio {
  public class DiLog_tosync : DiId {
    [DbProperty]
    public short? Idrange { get; set; }

    [DbProperty]
    public string Status { get; set; }

    [DbProperty]
    public int? Chainedid { get; set; }
  }

  public class ELog_tosync : RecordId {
    private DiLog_tosync ditem;

    public DiLog_tosync Ditem {
      get {
        return ditem ?? (ditem = CreateDataItem() as DiLog_tosync);
      }
    }

    protected override DiBase CreateDataItem() {
      return new DiLog_tosync();
    }

    public override T GetData<T>() {
      return Ditem as T;
    }

    protected override int? IdGetter() {
      return Ditem.Id;
    }

    protected override void IdSetter(int? value) {
      Ditem.Id = value;
    }

    /// <summary>
    /// Idrange starts at 0 and Status at null, both set on the item directly; Chainedid keeps its
    /// null default.
    /// </summary>
    public ELog_tosync() {
      Ditem.Idrange = 0;
      Ditem.Status = null;
    }

    public short? Idrange {
      get { return Ditem.Idrange; }
      set { Ditem.Idrange = SetPropValue("Idrange", Ditem.Idrange, value, true); }
    }

    public string Status {
      get { return Ditem.Status; }
      set { Ditem.Status = SetPropValue("Status", Ditem.Status, value, true); }
    }

    public int? Chainedid {
      get { return Ditem.Chainedid; }
      set { Ditem.Chainedid = SetPropValue("Chainedid", Ditem.Chainedid, value, true); }
    }

    /// <summary>
    /// Values read here are written to the item directly, and InternalCheckValue is not called on
    /// this path.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index) {
      switch (CheckPrefix(propName)) {
        case "IDRANGE":
          Ditem.Idrange = reader.IsDBNull(index) ? (short?) null : reader.GetInt16(index);
          return true;
        case "STATUS":
          Ditem.Status = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "CHAINEDID":
          Ditem.Chainedid = reader.IsDBNull(index) ? (int?) null : reader.GetInt32(index);
          return true;
        default:
          return base.LoadProperty(reader, propName, index);
      }
    }

    /// <summary>
    /// Null passes before any conversion, so an empty Status is allowed. Any exception, including
    /// one from the base check, becomes false.
    /// </summary>
    protected override bool InternalCheckValue(object value, string paramName) {
      try {
        if (value == null)
          return true;
        var result = true;
        switch (paramName.ToUpper()) {
          default:
            result = base.InternalCheckValue(value, paramName);
            break;
          case "STATUS":
            // Convert.ToInt16 parses the string. Text such as "A" throws FormatException, and
            // "40000" throws OverflowException; both are caught and return false. For example, "3"
            // passes, while "10" and "-1" fail the range test.
            var temp = Convert.ToInt16(value);
            if (temp < 0 || temp > 9)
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
