/*
 * Pairs a data item that holds one text column with a record class that wraps it. Values come in
 * through the Bezeichnung setter, which stores whatever SetPropValue returns, or from a reader
 * through LoadProperty. The record's id lives in the item's Id through IdGetter and IdSetter.
 */
using System.Data;
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace ValreVio
{
  public class DiKesabrennstoff : DiId
  {
    [DbProperty]
    public string Bezeichnung { get; set; }
  }

  public class EKesabrennstoff : RecordId
  {
    private DiKesabrennstoff ditem;
    public DiKesabrennstoff Ditem
    {
      // The item is created on first access, so every later getter and setter works on the same
      // instance.
      get { return (ditem ?? (ditem = CreateDataItem() as DiKesabrennstoff)); }
    }
    protected override DiBase CreateDataItem() { return new DiKesabrennstoff(); }
    public override T GetData<T>() { return Ditem as T; }
    protected override int? IdGetter() { return Ditem.Id; }
    protected override void IdSetter(int? value) { Ditem.Id = value; }
    public string Bezeichnung
    {
      get { return Ditem.Bezeichnung; }
      set { Ditem.Bezeichnung = SetPropValue(nameof(Ditem.Bezeichnung), Ditem.Bezeichnung, value, true); }
    }
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
      switch (CheckPrefix(propName))
      {
        // A NULL column gives null instead of reaching GetString.
        case "BEZEICHNUNG": Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        default: return base.LoadProperty(reader, propName, index);
      }
      return true;
    }
  }
}
