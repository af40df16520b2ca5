/*
 * Holds a manufacturer record of five text columns, built the same way as EKesafanghersteller. The
 * record class creates its data item on first use, stores writes via SetPropValue and reads
 * columns in LoadProperty. Through ISylefenHersteller it exposes Id as Herstellerid and
 * Kurzbezeichnung as Bezeichnung, and ToString returns the Anzeige text.
 */
using System.Data;
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace ValreVio
{
  public class DiKesakesselhersteller : DiId
  {
    [DbProperty]
    public string Kurzbezeichnung { get; set; }
    [DbProperty]
    public string Name { get; set; }
    [DbProperty]
    public string Name2 { get; set; }
    [DbProperty]
    public string Strasse { get; set; }
    [DbProperty]
    public string Plzort { get; set; }
  }

  public class EKesakesselhersteller : RecordId, ISylefenHersteller
  {
    private DiKesakesselhersteller ditem;
    public DiKesakesselhersteller Ditem
    {
      // CreateDataItem returns this exact type, so the cast always succeeds and the field is set
      // only once.
      get { return (ditem ?? (ditem = CreateDataItem() as DiKesakesselhersteller)); }
    }
    protected override DiBase CreateDataItem() { return new DiKesakesselhersteller(); }
    public override T GetData<T>() { return Ditem as T; }
    protected override int? IdGetter() { return Ditem.Id; }
    /// <summary>
    /// The record id is kept in Ditem.Id, so loading and writing the id change the same item that
    /// holds the text columns.
    /// </summary>
    protected override void IdSetter(int? value) { Ditem.Id = value; }
    public string Kurzbezeichnung
    {
      get { return Ditem.Kurzbezeichnung; }
      set { Ditem.Kurzbezeichnung = SetPropValue(nameof(Ditem.Kurzbezeichnung), Ditem.Kurzbezeichnung, value, true); }
    }
    public string Name
    {
      get { return Ditem.Name; }
      set { Ditem.Name = SetPropValue(nameof(Ditem.Name), Ditem.Name, value, true); }
    }
    public string Name2
    {
      get { return Ditem.Name2; }
      set { Ditem.Name2 = SetPropValue(nameof(Ditem.Name2), Ditem.Name2, value, true); }
    }
    public string Strasse
    {
      get { return Ditem.Strasse; }
      set { Ditem.Strasse = SetPropValue(nameof(Ditem.Strasse), Ditem.Strasse, value, true); }
    }
    public string Plzort
    {
      get { return Ditem.Plzort; }
      set { Ditem.Plzort = SetPropValue(nameof(Ditem.Plzort), Ditem.Plzort, value, true); }
    }
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
      // Each case checks IsDBNull before GetString and so stores null for a NULL column. Keys not
      // listed here, including the id, fall through to the base class, whose result is returned.
      switch (CheckPrefix(propName))
      {
        case "KURZBEZEICHNUNG": Ditem.Kurzbezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "NAME": Ditem.Name = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "NAME2": Ditem.Name2 = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "STRASSE": Ditem.Strasse = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "PLZORT": Ditem.Plzort = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        default: return base.LoadProperty(reader, propName, index);
      }
      return true;
    }
    /// <summary>
    /// Example: Kurzbezeichnung "HX" and Name null give "HX - ", because null joins as empty text
    /// and the " - " separator is always added.
    /// </summary>
    public string Anzeige { get { return Kurzbezeichnung + " - " + Name; } }
    /// <summary>
    /// Exposes the record's own id under the name ISylefenHersteller expects, so boiler and flue
    /// manufacturers can share one list.
    /// </summary>
    public int? Herstellerid { get { return Id; } }
    /// <summary>
    /// This is a read-only alias of Kurzbezeichnung; edits go through the Kurzbezeichnung setter.
    /// </summary>
    public string Bezeichnung { get { return Kurzbezeichnung; } }
    /// <summary>
    /// Returns Anzeige, the same text shown for manufacturers of the other kind.
    /// </summary>
    public override string ToString()
    {
      return Anzeige;
    }
  }
}
