using System;

namespace QuaneNo.Records {
  /// <summary> Interface für die Spalten, die für CTI-Kartei und Telefonaufrufverw. benötigt werden </summary>
  public interface IRecTel {
    /// <summary>Liefert den Namen der Partei des Anrufs</summary>
    string GetName();
    /// <summary>Liefert den Namen des Objekts des Anrufs</summary>
    string GetObjekt();
    /// <summary>Liefert den Ort des Anrufs</summary>
    string GetAdresse();
    /// <summary>Aktiviert das bearbeiten von Anruf, Objekt und Partei</summary>
    void EnableChanging();
    /// <summary>Deaktiviert das bearbeiten von Anruf, Objekt und Partei</summary>
    void DisableChanging();
    /// <summary>
    /// Sets the call date shown with the caller's party and object details.
    /// </summary>
    void SetDatum(DateTime datum);
  }
}
