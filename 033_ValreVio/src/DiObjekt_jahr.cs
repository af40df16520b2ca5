/*
 * Carries one record as DbProperty-marked properties over DiId. The string columns are annotated
 * string?, and the numbers and the date are nullable. Every bool is non-nullable and marked
 * DbProperty(DataBaseTypes.Bool), so a new object reads false for each flag instead of null.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiObjekt_jahr : DiId
    {
        [DbProperty]
        public string? Objekt { get; set; }

        [DbProperty]
        public short? Jahr { get; set; }

        [DbProperty]
        public string? Kunde { get; set; }

        /// <summary>
        /// Only the bool properties pass the DataBaseTypes.Bool argument; the numeric and string
        /// columns use the bare attribute.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)]
        public bool Aliquot { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Jahresabschluss { get; set; }

        [DbProperty]
        public short? Firma { get; set; }

        [DbProperty]
        public short? Modus { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Abrechnen { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Aktiviert { get; set; }

        [DbProperty]
        public short? Preisklasse { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Quittierung { get; set; }

        [DbProperty]
        public string? Sammelnr { get; set; }

        [DbProperty]
        public int? Objektid { get; set; }

        [DbProperty]
        public int? Bewohner { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Kehrkarte { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Drucktermine { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Druckkehrtermine { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Kehrkunde { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Peradresse { get; set; }

        [DbProperty]
        public string? Kehrbuchtext { get; set; }

        [DbProperty]
        public double? Pauschalbetrag { get; set; }

        [DbProperty]
        public float? Objgeb { get; set; }

        [DbProperty]
        public int? Lastchangeid { get; set; }

        [DbProperty]
        public string? Arbeitsstatus { get; set; }

        /// <summary>
        /// Route, Route2 and Route3 form a numbered set, as do Mitarbeiter, Mitarbeiter2 and
        /// Mitarbeiter3. Each member is nullable on its own, so any one can be set without the
        /// others.
        /// </summary>
        [DbProperty]
        public int? Route { get; set; }

        [DbProperty]
        public int? Route2 { get; set; }

        [DbProperty]
        public int? Route3 { get; set; }

        [DbProperty]
        public string? Mitarbeiter { get; set; }

        [DbProperty]
        public string? Mitarbeiter2 { get; set; }

        [DbProperty]
        public string? Mitarbeiter3 { get; set; }

        /// <summary>
        /// Lastchanged is a DateTime? that sits beside the int? Lastchangeid, and this class keeps
        /// no rule linking the two.
        /// </summary>
        [DbProperty]
        public DateTime? Lastchanged { get; set; }

        [DbProperty]
        public string? Kehrbuch { get; set; }

        [DbProperty]
        public short? Terminfixierung { get; set; }

        [DbProperty]
        public short? Kontrollekehrung { get; set; }

        [DbProperty]
        public string? Terminstatus { get; set; }

        [DbProperty]
        public string? Suchcode { get; set; }

        [DbProperty]
        public string? Tourfolge { get; set; }

        /// <summary>
        /// Tour1 to Tour6 (short?) and Sort1 to Sort6 (double?) are six separate columns each and
        /// not a collection, so a seventh would need a new property.
        /// </summary>
        [DbProperty]
        public short? Tour1 { get; set; }

        [DbProperty]
        public short? Tour2 { get; set; }

        [DbProperty]
        public short? Tour3 { get; set; }

        [DbProperty]
        public short? Tour4 { get; set; }

        [DbProperty]
        public short? Tour5 { get; set; }

        [DbProperty]
        public short? Tour6 { get; set; }

        [DbProperty]
        public double? Sort1 { get; set; }

        [DbProperty]
        public double? Sort2 { get; set; }

        [DbProperty]
        public double? Sort3 { get; set; }

        [DbProperty]
        public double? Sort4 { get; set; }

        [DbProperty]
        public double? Sort5 { get; set; }

        [DbProperty]
        public double? Sort6 { get; set; }

        [DbProperty]
        public string? Kehrgang { get; set; }
    }
}
