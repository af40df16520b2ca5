/*
 * Holds a record of two numeric ids and eighteen text columns, with a record class that wraps the
 * data item and implements ISylefen. The item is created on first use of Ditem and shared by every
 * property. The constructor gives a new record Herstellerid 0, public setters store whatever
 * SetPropValue returns, and LoadProperty fills fields column by column from a reader, turning NULL
 * into null. Anzeige joins the three Bezeichnung columns and the three Klass columns into one
 * line, which ToString returns.
 */
using System.Data;
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace ValreVio
{
  /// <summary>
  /// The text columns are strings and the two ids are nullable, so a row read with NULL columns
  /// keeps null rather than zero or empty text.
  /// </summary>
  public class DiKesafangtypen : DiId
  {
    [DbProperty]
    public int? Herstellerid { get; set; }
    [DbProperty]
    public short? Kategorieid { get; set; }
    [DbProperty]
    public string Bezeichnung { get; set; }
    [DbProperty]
    public string Bezeichnungb { get; set; }
    [DbProperty]
    public string Bezeichnungc { get; set; }
    [DbProperty]
    public string Klasstemp { get; set; }
    [DbProperty]
    public string Klassdruck { get; set; }
    [DbProperty]
    public string Klasstrockenfeucht { get; set; }
    [DbProperty]
    public string Korrosionswid { get; set; }
    [DbProperty]
    public string Russbrandbest { get; set; }
    [DbProperty]
    public string Konformitaet { get; set; }
    [DbProperty]
    public string Zertgegenstand { get; set; }
    [DbProperty]
    public string Zertgueltig { get; set; }
    [DbProperty]
    public string Zulassung { get; set; }
    [DbProperty]
    public string Zuszulassung { get; set; }
    [DbProperty]
    public string Leista { get; set; }
    [DbProperty]
    public string Leistb { get; set; }
    [DbProperty]
    public string Cezeichen { get; set; }
    [DbProperty]
    public string Zulassunga { get; set; }
    [DbProperty]
    public string Zulassungb { get; set; }
  }

  public class EKesafangtypen : RecordId, ISylefen
  {
    private DiKesafangtypen ditem;
    public DiKesafangtypen Ditem
    {
      // The as-cast always succeeds because CreateDataItem returns a DiKesafangtypen; the first
      // call creates the item and later calls return the same one.
      get { return (ditem ?? (ditem = CreateDataItem() as DiKesafangtypen)); }
    }
    protected override DiBase CreateDataItem() { return new DiKesafangtypen(); }
    /// <summary>
    /// The as operator returns null when T is neither DiKesafangtypen nor one of its base types,
    /// rather than throwing.
    /// </summary>
    public override T GetData<T>() { return Ditem as T; }
    /// <summary>
    /// IdGetter and IdSetter keep the record id inside the data item, next to the other column
    /// values.
    /// </summary>
    protected override int? IdGetter() { return Ditem.Id; }
    protected override void IdSetter(int? value) { Ditem.Id = value; }
    /// <summary>
    /// The default of 0 is written straight to Ditem, so SetPropValue is not called for it, and
    /// this access also creates the data item. A later LoadProperty of a NULL HERSTELLERID column
    /// replaces the 0 with null.
    /// </summary>
    public EKesafangtypen() : base() { Ditem.Herstellerid = 0; }
    /// <summary>
    /// As with every setter here, the field takes whatever SetPropValue returns for the property
    /// name, the current value, the new value and true; the setter never writes value directly.
    /// </summary>
    public int? Herstellerid
    {
      get { return Ditem.Herstellerid; }
      set { Ditem.Herstellerid = SetPropValue(nameof(Ditem.Herstellerid), Ditem.Herstellerid, value, true); }
    }
    public short? Kategorieid
    {
      get { return Ditem.Kategorieid; }
      set { Ditem.Kategorieid = SetPropValue(nameof(Ditem.Kategorieid), Ditem.Kategorieid, value, true); }
    }
    public string Bezeichnung
    {
      get { return Ditem.Bezeichnung; }
      set { Ditem.Bezeichnung = SetPropValue(nameof(Ditem.Bezeichnung), Ditem.Bezeichnung, value, true); }
    }
    public string Bezeichnungb
    {
      get { return Ditem.Bezeichnungb; }
      set { Ditem.Bezeichnungb = SetPropValue(nameof(Ditem.Bezeichnungb), Ditem.Bezeichnungb, value, true); }
    }
    public string Bezeichnungc
    {
      get { return Ditem.Bezeichnungc; }
      set { Ditem.Bezeichnungc = SetPropValue(nameof(Ditem.Bezeichnungc), Ditem.Bezeichnungc, value, true); }
    }
    public string Klasstemp
    {
      get { return Ditem.Klasstemp; }
      set { Ditem.Klasstemp = SetPropValue(nameof(Ditem.Klasstemp), Ditem.Klasstemp, value, true); }
    }
    public string Klassdruck
    {
      get { return Ditem.Klassdruck; }
      set { Ditem.Klassdruck = SetPropValue(nameof(Ditem.Klassdruck), Ditem.Klassdruck, value, true); }
    }
    public string Klasstrockenfeucht
    {
      get { return Ditem.Klasstrockenfeucht; }
      set { Ditem.Klasstrockenfeucht = SetPropValue(nameof(Ditem.Klasstrockenfeucht), Ditem.Klasstrockenfeucht, value, true); }
    }
    public string Korrosionswid
    {
      get { return Ditem.Korrosionswid; }
      set { Ditem.Korrosionswid = SetPropValue(nameof(Ditem.Korrosionswid), Ditem.Korrosionswid, value, true); }
    }
    public string Russbrandbest
    {
      get { return Ditem.Russbrandbest; }
      set { Ditem.Russbrandbest = SetPropValue(nameof(Ditem.Russbrandbest), Ditem.Russbrandbest, value, true); }
    }
    public string Konformitaet
    {
      get { return Ditem.Konformitaet; }
      set { Ditem.Konformitaet = SetPropValue(nameof(Ditem.Konformitaet), Ditem.Konformitaet, value, true); }
    }
    public string Zertgegenstand
    {
      get { return Ditem.Zertgegenstand; }
      set { Ditem.Zertgegenstand = SetPropValue(nameof(Ditem.Zertgegenstand), Ditem.Zertgegenstand, value, true); }
    }
    public string Zertgueltig
    {
      get { return Ditem.Zertgueltig; }
      set { Ditem.Zertgueltig = SetPropValue(nameof(Ditem.Zertgueltig), Ditem.Zertgueltig, value, true); }
    }
    public string Zulassung
    {
      get { return Ditem.Zulassung; }
      set { Ditem.Zulassung = SetPropValue(nameof(Ditem.Zulassung), Ditem.Zulassung, value, true); }
    }
    public string Zuszulassung
    {
      get { return Ditem.Zuszulassung; }
      set { Ditem.Zuszulassung = SetPropValue(nameof(Ditem.Zuszulassung), Ditem.Zuszulassung, value, true); }
    }
    public string Leista
    {
      get { return Ditem.Leista; }
      set { Ditem.Leista = SetPropValue(nameof(Ditem.Leista), Ditem.Leista, value, true); }
    }
    public string Leistb
    {
      get { return Ditem.Leistb; }
      set { Ditem.Leistb = SetPropValue(nameof(Ditem.Leistb), Ditem.Leistb, value, true); }
    }
    public string Cezeichen
    {
      get { return Ditem.Cezeichen; }
      set { Ditem.Cezeichen = SetPropValue(nameof(Ditem.Cezeichen), Ditem.Cezeichen, value, true); }
    }
    public string Zulassunga
    {
      get { return Ditem.Zulassunga; }
      set { Ditem.Zulassunga = SetPropValue(nameof(Ditem.Zulassunga), Ditem.Zulassunga, value, true); }
    }
    public string Zulassungb
    {
      get { return Ditem.Zulassungb; }
      set { Ditem.Zulassungb = SetPropValue(nameof(Ditem.Zulassungb), Ditem.Zulassungb, value, true); }
    }
    public override bool LoadProperty(IDataReader reader, string propName, int index)
    {
      // The result of CheckPrefix picks the field to fill, and the method returns true after any
      // case handled here.
      switch (CheckPrefix(propName))
      {
        // GetInt32 expects the column to read as a 32-bit integer. KATEGORIEID below uses GetInt16
        // to match its short? field, so a change of column type needs the matching getter.
        case "HERSTELLERID": Ditem.Herstellerid = reader.IsDBNull(index) ? (int?)null : reader.GetInt32(index); break;
        case "KATEGORIEID": Ditem.Kategorieid = reader.IsDBNull(index) ? (short?)null : reader.GetInt16(index); break;
        // Each text column follows one pattern: IsDBNull is checked first, so GetString is called
        // only on an actual value.
        case "BEZEICHNUNG": Ditem.Bezeichnung = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "BEZEICHNUNGB": Ditem.Bezeichnungb = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "BEZEICHNUNGC": Ditem.Bezeichnungc = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "KLASSTEMP": Ditem.Klasstemp = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "KLASSDRUCK": Ditem.Klassdruck = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "KLASSTROCKENFEUCHT": Ditem.Klasstrockenfeucht= reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "KORROSIONSWID": Ditem.Korrosionswid = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "RUSSBRANDBEST": Ditem.Russbrandbest = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "KONFORMITAET": Ditem.Konformitaet = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "ZERTGEGENSTAND": Ditem.Zertgegenstand = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "ZERTGUELTIG": Ditem.Zertgueltig = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "ZULASSUNG": Ditem.Zulassung = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "ZUSZULASSUNG": Ditem.Zuszulassung = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "LEISTA": Ditem.Leista = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "LEISTB": Ditem.Leistb = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "CEZEICHEN": Ditem.Cezeichen = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "ZULASSUNGA": Ditem.Zulassunga = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        case "ZULASSUNGB": Ditem.Zulassungb = reader.IsDBNull(index) ? null : reader.GetString(index); break;
        // A column name that matches none of the twenty keys goes to the base class, and its
        // return value is passed on.
        default: return base.LoadProperty(reader, propName, index);
      }
      return true;
    }
    /// <summary>
    /// Example: Bezeichnung "R1", Bezeichnungb null, Bezeichnungc "C", Klasstemp "T", Klassdruck
    /// "P" and Klasstrockenfeucht "W" give "R1  C T P W". There are two spaces where the null part
    /// was, because null joins as empty text while the separators stay.
    /// </summary>
    public string Anzeige { get {return Bezeichnung + " " + Bezeichnungb + " " + Bezeichnungc + " "+ Klasstemp + " "+ Klassdruck + " "+ Klasstrockenfeucht; } }
    /// <summary>
    /// Returns Anzeige, so turning the record into text gives the same six-part line.
    /// </summary>
    public override string ToString()
    {
      return Anzeige;
    }
  }
}
