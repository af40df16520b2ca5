/*
 * Holds one record's values as plain auto-properties marked with DbProperty, with no logic of its
 * own. Each property declared here is a nullable number or a string, so a column without a value
 * can be kept as null rather than turning into zero.
 */
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace ValreVio
{
  public class DiKesakesseltypen : DiId
  {
    [DbProperty]
    public int? Herstellerid { get; set; }
    [DbProperty]
    public short? Kategorieid { get; set; }
    [DbProperty]
    public string Bezeichnung { get; set; }
    [DbProperty]
    public short? Vorruecklaufid { get; set; }
    [DbProperty]
    public short? Brennstoffid { get; set; }
    [DbProperty]
    public float? Nennwaermeleistung { get; set; }
    [DbProperty]
    public string Ueberunterdruck { get; set; }
    [DbProperty]
    public float? Abgastemp { get; set; }
    [DbProperty]
    public string Standwand { get; set; }
    [DbProperty]
    public float? Abgasstutzen { get; set; }
    [DbProperty]
    public short? Erstaufnahme { get; set; }
    [DbProperty]
    public string Sonstiges { get; set; }
    [DbProperty]
    public string Data { get; set; }
  }
}
