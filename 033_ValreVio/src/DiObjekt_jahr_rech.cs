/*
 * Declares a persistence data item whose public nullable properties are each tagged DbProperty and
 * hold one row's values. Every property is a plain auto-property, so null stands for an unset or
 * database-null value and no validation happens here.
 */
namespace ValreVio;

using MeldaVex.DBConnection;

public class DiObjekt_jahr_rech : DiId {
    [DbProperty]public string? Objekt { get; set; }
    [DbProperty]public short? Jahr { get; set; }
    [DbProperty]public short? Vonmonat { get; set; }
    [DbProperty]public short? Abrmonat { get; set; }
    [DbProperty]public short? Abrmonatmax { get; set; }
    [DbProperty]public short? Objgebmonat { get; set; }
    [DbProperty]public int? Lastchangeid { get; set; }
    /// <summary>
    /// Netto has no number and Netto1 to Netto12 follow it, thirteen double values in all.
    /// </summary>
    [DbProperty]public double? Netto { get; set; }
    [DbProperty]public double? Netto1 { get; set; }
    [DbProperty]public double? Netto2 { get; set; }
    [DbProperty]public double? Netto3 { get; set; }
    [DbProperty]public double? Netto4 { get; set; }
    [DbProperty]public double? Netto5 { get; set; }
    [DbProperty]public double? Netto6 { get; set; }
    [DbProperty]public double? Netto7 { get; set; }
    [DbProperty]public double? Netto8 { get; set; }
    [DbProperty]public double? Netto9 { get; set; }
    [DbProperty]public double? Netto10 { get; set; }
    [DbProperty]public double? Netto11 { get; set; }
    [DbProperty]public double? Netto12 { get; set; }
    [DbProperty]public double? Betrag0 { get; set; }
    [DbProperty]public double? Betrag1 { get; set; }
    [DbProperty]public double? Betrag2 { get; set; }
    [DbProperty]public double? Betrag3 { get; set; }
    [DbProperty]public double? Betrag4 { get; set; }
    [DbProperty]public double? Betrag5 { get; set; }
    /// <summary>
    /// Anz0 to Anz5 are single-precision floats, unlike the double Betrag0 to Betrag5, so they keep
    /// only about seven significant digits.
    /// </summary>
    [DbProperty]public float? Anz0 { get; set; }
    [DbProperty]public float? Anz1 { get; set; }
    [DbProperty]public float? Anz2 { get; set; }
    [DbProperty]public float? Anz3 { get; set; }
    [DbProperty]public float? Anz4 { get; set; }
    [DbProperty]public float? Anz5 { get; set; }
}
