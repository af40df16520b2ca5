/*
 * Holds one row's column values as plain auto-properties on a DiId-derived item, with no logic of
 * its own; every property carries the [DbProperty] attribute. Almost all are nullable, so a
 * database NULL stays distinct from zero, an empty string or a default date. Beanstandung and
 * Lebensgefahr are the exceptions.
 */
using System;
using WNClassLibrary.BaseFunctions;
using MeldaVex.DBConnection;

/********************************************* TABLE MANGEL *********************************************************/

namespace ValreVio {
  public class DiMangel : DiId {
    [DbProperty]
    public int? Datensatz { get; set; }

    [DbProperty]
    public string Objekt { get; set; }

    [DbProperty]
    public DateTime? Erstelldatum { get; set; }

    [DbProperty]
    public DateTime? Warndatum { get; set; }

    [DbProperty]
    public DateTime? Behebungsdatum { get; set; }

    /// <summary>
    /// A bool cannot hold null, so an unset value reads as false; unlike the nullable fields, the
    /// attribute here passes DataBaseTypes.SqLite as its argument.
    /// </summary>
    [DbProperty(DataBaseTypes.SqLite)]
    public bool Beanstandung { get; set; }

    [DbProperty]
    public int? Tabelle { get; set; }

    [DbProperty]
    public string Zusatz { get; set; }

    [DbProperty]
    public string Nummer { get; set; }

    [DbProperty]
    public string Text { get; set; }

    [DbProperty(DataBaseTypes.SqLite)]
    public bool Lebensgefahr { get; set; }

    [DbProperty]
    public int? Terminid { get; set; }

    [DbProperty]
    public int? Parteiid { get; set; }

    [DbProperty]
    public int? Lastchangeid { get; set; }

    [DbProperty]
    public string Stringfeld { get; set; }

    [DbProperty]
    public short? Lfdnr { get; set; }

    [DbProperty]
    public int? Mangelid { get; set; }

    [DbProperty]
    public int? Erledigtid { get; set; }

    [DbProperty]
    public short? Erfassung { get; set; }

    [DbProperty]
    public short? Status { get; set; }
  }
}
