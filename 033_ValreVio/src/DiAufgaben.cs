/*
 * Plain value holder for one Aufgaben row. Its DbProperty-tagged members use nullable numeric and
 * date types, so a database NULL stays distinct from 0 or a default date.
 */
using System;

using MeldaVex.DBConnection;
using WNClassLibrary;

namespace ValreVio
{
    public class DiAufgaben : DiId
    {
        [DbProperty]       public string Objekt { get; set; }
        [DbProperty]       public string Mitarbeiter { get; set; }
        [DbProperty]       public DateTime? Datum { get; set; }
        [DbProperty]       public string Bezeichnung { get; set; }
        [DbProperty]       public string Text { get; set; }
        [DbProperty]       public Int16? Periode { get; set; }
        [DbProperty]       public Int16? Termintyp { get; set; }
        [DbProperty]       public int? Parteiid { get; set; }
        [DbProperty]       public int? Referenzid { get; set; }
        [DbProperty]       public string Referenz { get; set; }
        [DbProperty]       public DateTime? Letztedurchfuehrung { get; set; }
        [DbProperty]       public DateTime? Naechstertermin { get; set; }
        [DbProperty]       public DateTime? Faelligbis { get; set; }
        [DbProperty]       public int? Lastchangeid { get; set; }
        [DbProperty]       public DateTime? Basisdatum { get; set; }
        /// <summary>
        /// Abgeschlossen is the only member here given ReadOnly = true on its DbProperty attribute.
        /// </summary>
        [DbProperty(ReadOnly = true)]       public string Abgeschlossen { get; set; }
        [DbProperty]       public string Stringfeld { get; set; }
   }
}
