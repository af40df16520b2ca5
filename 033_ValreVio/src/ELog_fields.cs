/*
 * Wraps a DiLog_fields data item in a record that sends every property read and write to that
 * item, so the item is the one store of the record's state, its Id included. Each setter passes
 * the old and new value through the inherited SetPropValue and stores whatever it returns.
 * LoadProperty fills the item straight from an IDataReader column and does not go through
 * SetPropValue.
 */
using System.Data;
using WNClassLibrary.BaseFunctions;
using MeldaVex.DBConnection;

/********************************************* TABLE LOG_FIELDS *****************************************************/


namespace ValreVio {
  public class ELog_fields : RecordId {
    private DiLog_fields ditem;

    public DiLog_fields Ditem {
      get {
        // Created on first access through CreateDataItem; the as cast would give null if
        // CreateDataItem returned another DiBase type.
        return ditem ?? (ditem = CreateDataItem() as DiLog_fields);
      }
    }

    protected override DiBase CreateDataItem() {
      return new DiLog_fields();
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
    /// Reading Ditem here forces the item to exist before any property is used.
    /// </summary>
    public ELog_fields() {
      Ditem.Fieldname = null;
    }

    public string Fieldname {
      get { return Ditem.Fieldname; }
      set { Ditem.Fieldname = SetPropValue("Fieldname", Ditem.Fieldname, value, true); }
    }

    public string Oldvalue {
      get { return Ditem.Oldvalue; }
      set { Ditem.Oldvalue = SetPropValue("Oldvalue", Ditem.Oldvalue, value, true); }
    }

    public string Newvalue {
      get { return Ditem.Newvalue; }
      set { Ditem.Newvalue = SetPropValue("Newvalue", Ditem.Newvalue, value, true); }
    }

    /// <summary>
    /// Returns true when the column was handled here; any other name goes to the base class. A NULL
    /// column becomes a null string instead of reaching GetString.
    /// </summary>
    public override bool LoadProperty(IDataReader reader, string propName, int index) {
      switch (CheckPrefix(propName)) {
        case "FIELDNAME":
          Ditem.Fieldname = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "OLDVALUE":
          Ditem.Oldvalue = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        case "NEWVALUE":
          Ditem.Newvalue = reader.IsDBNull(index) ? null : reader.GetString(index);
          return true;
        default:
          return base.LoadProperty(reader, propName, index);
      }
    }
  }
}
