/*
 * Holds one booking row as a flat data item derived from DiId, with one property per column, each
 * tagged with DbProperty. Every column is nullable except the bool Istust, which is also the only
 * column whose attribute names DataBaseTypes.Oracle.
 */
#region System-Imports

using System;

#endregion

#region Datenbank-Imports

using MeldaVex.DBConnection;

#endregion

#pragma warning disable CS1591
// ReSharper disable CheckNamespace

namespace ValreVio
{
    public class DiVwx_buchung : DiId
    {
[DbProperty] public  DateTime? Datum {get; set; }
[DbProperty] public  double? Betrag {get; set; }
[DbProperty] public  string Kunde {get; set; }
[DbProperty] public  string Text {get; set; }
[DbProperty] public  string Belegnr {get; set; }
[DbProperty] public  int? Rechnung {get; set; }
[DbProperty] public  int? Sollkto {get; set; }
[DbProperty] public  int? Habenkto {get; set; }
[DbProperty] public  short? Firma {get; set; }
[DbProperty] public  string Buchungsart {get; set; }
[DbProperty] public  double? Ust {get; set; }
/// <summary>
/// Brutto and Jahr are the only two columns whose attribute sets ReadOnly = true.
/// </summary>
[DbProperty(ReadOnly = true)] public  double? Brutto {get; set; }
[DbProperty] public  string Buchungstext {get; set; }
[DbProperty] public  int? Adrbuch {get; set; }
[DbProperty] public  string Lieferant {get; set; }
[DbProperty] public  int? Ustid {get; set; }
[DbProperty(ReadOnly = true)] public  int? Jahr {get; set; }
/// <summary>
/// Unlike the other columns, this flag is a plain bool, so a new item starts with false rather than
/// null.
/// </summary>
[DbProperty(DataBaseTypes.Oracle)] public  bool Istust {get; set; }
[DbProperty] public  string Sollhaben {get; set; }	
    }
}
