/*
 * Defines the search-row contract on top of IRecBase: identity and customer fields, period, status
 * texts and a run of nullable dates that implementers must supply one by one.
 */
using System;
using WNClassLibrary;
using MeldaVex.DBConnection;

namespace QuaneNo.Records {
  /// <summary>
  /// Interface für die Spalten, die für die Anlagensuche benötig werden
  /// </summary>
  public interface IRecMaster : IRecBase {
    int? Id { get; }
    string Objekt { get; set; }
    string Kunde { get; }
    short? Jahr { get; }
    /// <summary>
    /// Monat is non-nullable while Jahr is nullable and read-only, so a month always exists even
    /// without a year.
    /// </summary>
    short Monat { get; set; }
    string Arbeitsstatus { get; set; }

    string Terminstatus { get; set; }
    DateTime? Letztekehrung { get; set; }
    DateTime? Letztertermin1 { get; set; }
    DateTime? Letztertermin2 { get; set; }
    DateTime? Letztertermin3 { get; set; }
    DateTime? Letztertermin4 { get; set; }
    DateTime? Letztertermin5 { get; set; }
    DateTime? Letztertermin6 { get; set; }
    DateTime? Letztertermin7 { get; set; }

    DateTime? Kehrdatum { get; set; }

    bool IstSubTermin { get; }
    void SetManuellFaellig(int? o);
    int? TerminId { get; }
    int? Parteiid { get; }
    int? Statusid { get; set; }
  }
}
