/*
 * Defines a data item with one text column and the record class around it. The record creates the
 * item lazily and keeps its id in the item's Id. Bezeichnung is written through SetPropValue, and
 * LoadProperty fills it from a reader, passing every other column name to the base class.
 */
using System.Data;
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace ValreVio
{
  public class DiKesakategorie : DiId
  {
    [DbProperty]
    public string Bezeichnung { get; set; }
  }

  public class EKesakategorie : RecordId
  {
    private DiKesakategorie ditem;
    public DiKesakategorie Ditem
    {
      // The item is built once through CreateDataItem and then reused, so an empty record still
      // has an item to write into.
      get { return (ditem ?? (ditem = CreateDataItem() as DiKesakategorie)); }
    }
    protected override DiBase CreateDataItem() { return new DiKesakategorie(); }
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
        // IsDBNull is checked first, so a NULL column gives null.
        case "BEZEICHNUNG": Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        default: return base.LoadProperty(reader, propName, index);
      }
      return true;
    }
  }
}
