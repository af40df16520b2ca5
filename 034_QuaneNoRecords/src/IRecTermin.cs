/*
 * Declares the appointment record contract, combining IRecTe, IRecObjekt, IRecId and ITermin with
 * settable scheduling, text and reference fields. A separate IRecTerminListe carries only a
 * nullable Datum.
 */
using System;
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace QuaneNo.Records {
  public interface IRecTermin : IRecTe, IRecObjekt, IRecId, ITermin {
    string Objekt { get; set; }
    DateTime? Faelligbis { get; set; }
    string Mitarbeiter { get; set; }
    short? Zeit { get; set; }
    string Bezeichnung { get; set; }
    string TextTermintyp { get; set; }
    string Text { get; set; }
    string Formular { get; set; }
    string Referenz { get; set; }
    short? Periode { get; set; }
    bool Fixtermin { get; set; }
    DateTime? Letztedurchfuehrung { get; set; }
    int? Statusid { get; set; }
    /// <summary>
    /// Tarif is the only read-only member, so implementers may derive it instead of storing it.
    /// </summary>
    string Tarif { get; }
    string Name1 { get; set; }
    short? Lfdnr { get; set; }
    int? Aufgabenid { get; set; }
    int? Erledigtid { get; set; }
    int? Referenzid { get; set; }
  }

  public interface IRecTerminListe {
    DateTime? Datum { get; set; }
  }
}
