/*
 * Defines DiLog_termine, a row of nullable ids, a date, symbol strings and month numbers, and the
 * ELog_termine record that wraps it. The record derives from RecordId and forwards Id to the item.
 * Getters read the item, setters store what SetPropValue returns, and LoadProperty copies reader
 * columns into the item by upper-case name. InternalCheckValue adds a single rule, a lower bound
 * on the Datum year, and hands every other field to the base check.
 */
using System;
using System.Data;
using WNClassLibrary.BaseFunctions;
using MeldaVex.DBConnection;

/********************************************* TABLE LOG_TERMINE *****************************************************/


namespace ValreVio {
  /// <summary>
  /// Every column is nullable; the Id used by ELog_termine comes from the DiId base.
  /// </summary>
  public class DiLog_termine : DiId {
    [DbProperty]
    public int? Transid { get; set; }

    [DbProperty]
    public int? Kbid { get; set; }

    [DbProperty]
    public int? Terminid { get; set; }

    [DbProperty]
    public DateTime? Datum { get; set; }

    [DbProperty]
    public string Mitarbeiter { get; set; }

    [DbProperty]
    public string Kehrsymbol { get; set; }

    [DbProperty]
    public string Infosymbol { get; set; }

    [DbProperty]
    public short? Statusid { get; set; }

    [DbProperty]
    public short? Optionen { get; set; }

    [DbProperty]
    public short? Kehrmonat { get; set; }

    [DbProperty]
    public short? Vonmonat { get; set; }

    [DbProperty]
    public short? Nachmonat { get; set; }

    [DbProperty]
    public string Tarif { get; set; }

    [DbProperty]
    public string Zusatzsymbol { get; set; }
  }

  public class ELog_termine : RecordId {
    /// <summary>
    /// Backing field for the item; the Ditem getter creates it on first access.
    /// </summary>
    private DiLog_termine ditem;

    public DiLog_termine Ditem {
      get {
        return ditem ?? (ditem = CreateDataItem() as DiLog_termine);
      }
    }

    protected override DiBase CreateDataItem() {
      return new DiLog_termine();
    }

    public override T GetData<T>() {
      return Ditem as T;
    }

    /// <summary>
    /// Id on the record reads and writes the item's Id, so the two cannot drift apart.
    /// </summary>
    protected override int? IdGetter() {
      return Ditem.Id;
    }

    protected override void IdSetter(int? value) {
      Ditem.Id = value;
    }

    /// <summary>
    /// Seeds Transid, Kbid, Terminid, Statusid and Optionen with 0 directly on the item, bypassing
    /// SetPropValue. Datum, the strings and the three month fields start as null.
    /// </summary>
    public ELog_termine() {
      Ditem.Transid = 0;
      Ditem.Kbid = 0;
      Ditem.Terminid = 0;
      Ditem.Statusid = 0;
      Ditem.Optionen = 0;
    }

    public int? Transid {
      get { return Ditem.Transid; }
      set { Ditem.Transid = SetPropValue("Transid", Ditem.Transid, value, true); }
    }

    public int? Kbid {
      get { return Ditem.Kbid; }
      set { Ditem.Kbid = SetPropValue("Kbid", Ditem.Kbid, value, true); }
    }

    public int? Terminid {
      get { return Ditem.Terminid; }
      set { Ditem.Terminid = SetPropValue("Terminid", Ditem.Terminid, value, true); }
    }

    public DateTime? Datum {
      get { return Ditem.Datum; }
      set { Ditem.Datum = SetPropValue("Datum", Ditem.Datum, value, true); }
    }

    public string Mitarbeiter {
      get { return Ditem.Mitarbeiter; }
      set { Ditem.Mitarbeiter = SetPropValue("Mitarbeiter", Ditem.Mitarbeiter, value, true); }
    }

    public string Kehrsymbol {
      get { return Ditem.Kehrsymbol; }
      set { Ditem.Kehrsymbol = SetPropValue("Kehrsymbol", Ditem.Kehrsymbol, value, true); }
    }

    public string Infosymbol {
      get { return Ditem.Infosymbol; }
      set { Ditem.Infosymbol = SetPropValue("Infosymbol", Ditem.Infosymbol, value, true); }
    }

    public short? Statusid {
      get { return Ditem.Statusid; }
      set { Ditem.Statusid = SetPropValue("Statusid", Ditem.Statusid, value, true); }
    }

    public short? Optionen {
      get { return Ditem.Optionen; }
      set { Ditem.Optionen = SetPropValue("Optionen", Ditem.Optionen, value, true); }
    }

    public short? Kehrmonat {
      get { return Ditem.Kehrmonat; }
      set { Ditem.Kehrmonat = SetPropValue("Kehrmonat", Ditem.Kehrmonat, value, true); }
    }

    public short? Vonmonat {
      get { return Ditem.Vonmonat; }
      set { Ditem.Vonmonat = SetPropValue("Vonmonat", Ditem.Vonmonat, value, true); }
    }

    public short? Nachmonat {
      get { return Ditem.Nachmonat; }
      set { Ditem.Nachmonat = SetPropValue("Nachmonat", Ditem.Nachmonat, value, true); }
    }

    public string Tarif {
      get { return Ditem.Tarif; }
      set { Ditem.Tarif = SetPropValue("Tarif", Ditem.Tarif, value, true); }
    }

    public string Zusatzsymbol {
      get { return Ditem.Zusatzsymbol; }
      set { Ditem.Zusatzsymbol = SetPropValue("Zusatzsymbol", Ditem.Zusatzsymbol, value, true); }
    }

    /// <summary>
    /// Transid, Kbid and Terminid use GetInt32, the status, option and month columns use GetInt16,
    /// and Datum uses GetDateTime. Each NULL becomes a null of the matching nullable type, and
    /// names not listed go to the base class.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index) {
      switch (CheckPrefix(propName)) {
        case "TRANSID":
          Ditem.Transid = reader.IsDBNull(index) ? (int?) null : reader.GetInt32(index);
          return true;
        case "KBID":
          Ditem.Kbid = reader.IsDBNull(index) ? (int?) null : reader.GetInt32(index);
          return true;
        case "TERMINID":
          Ditem.Terminid = reader.IsDBNull(index) ? (int?) null : reader.GetInt32(index);
          return true;
        case "DATUM":
          Ditem.Datum = reader.IsDBNull(index) ? (DateTime?)null : reader.GetDateTime(index);
          return true;
        case "MITARBEITER":
          Ditem.Mitarbeiter = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "KEHRSYMBOL":
          Ditem.Kehrsymbol = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "INFOSYMBOL":
          Ditem.Infosymbol = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "STATUSID":
          Ditem.Statusid = reader.IsDBNull(index) ? (short?) null : reader.GetInt16(index);
          return true;
        case "OPTIONEN":
          Ditem.Optionen = reader.IsDBNull(index) ? (short?) null : reader.GetInt16(index);
          return true;
        case "KEHRMONAT":
          Ditem.Kehrmonat = reader.IsDBNull(index) ? (short?) null : reader.GetInt16(index);
          return true;
        case "VONMONAT":
          Ditem.Vonmonat = reader.IsDBNull(index) ? (short?) null : reader.GetInt16(index);
          return true;
        case "NACHMONAT":
          Ditem.Nachmonat = reader.IsDBNull(index) ? (short?) null : reader.GetInt16(index);
          return true;
        case "TARIF":
          Ditem.Tarif = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "ZUSATZSYMBOL":
          Ditem.Zusatzsymbol = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        default:
          return base.LoadProperty(reader, propName, index);
      }
    }

    /// <summary>
    /// Returns true for null, so an unset Datum is accepted. A conversion failure is caught and
    /// reported as false instead of being thrown.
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
          case "DATUM":
            // Convert.ToDateTime accepts a DateTime as is or parses a string; a string that does
            // not parse throws and yields false. For example, a date in 1939 fails because 1939 <
            // 1940, January 1st 1940 passes, and DateTime.MinValue (year 1) fails.
            if (Convert.ToDateTime(value).Year < 1940)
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
