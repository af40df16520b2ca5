/*
 * Carries one record as DbProperty-marked properties over DiId. It mixes double?, float?, Int16?
 * and Int32? columns with strings.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiLeistungsabrechnung : DiId
    {
        [DbProperty]
        public string Objekt { get; set; }

        [DbProperty]
        public Int32? Rechnung { get; set; }

        [DbProperty]
        public Int32? Kontoname { get; set; }

        [DbProperty]
        public Int16? Tariftyp { get; set; }

        [DbProperty]
        public double? Hlpreis { get; set; }

        [DbProperty]
        public double? Nlpreis { get; set; }

        [DbProperty]
        public double? Mindestpreis { get; set; }

        /// <summary>
        /// Zuschlag, Stk, Gm and Anzahl are float?, so they keep about seven significant digits,
        /// fewer than double? fields such as Hlpreis.
        /// </summary>
        [DbProperty]
        public float? Zuschlag { get; set; }

        /// <summary>
        /// Vonmonat and Bismonat are two separate Int32? values, and nothing here checks their
        /// order or range.
        /// </summary>
        [DbProperty]
        public Int32? Vonmonat { get; set; }

        [DbProperty]
        public Int32? Bismonat { get; set; }

        [DbProperty]
        public float? Stk { get; set; }

        [DbProperty]
        public float? Gm { get; set; }

        [DbProperty]
        public float? Anzahl { get; set; }

        /// <summary>
        /// Isbrutto is an Int16? and not a bool, so it can hold any short value, not only 0 and 1.
        /// </summary>
        [DbProperty]
        public Int16? Isbrutto { get; set; }

        [DbProperty]
        public Int16? Lfdnr { get; set; }

        /// <summary>
        /// Extraleistung is the only non-nullable property here, so a new object reads false. Its
        /// attribute carries no DataBaseTypes.Bool argument, unlike the flags in DiObjekt_jahr.
        /// </summary>
        [DbProperty]
        public Boolean Extraleistung { get; set; }

        [DbProperty]
        public double? Ekpreis { get; set; }

        [DbProperty]
        public double? Eknebenpreis { get; set; }

        [DbProperty]
        public Int32? Kehrbuch { get; set; }

        [DbProperty]
        public string Tarifbez { get; set; }

        [DbProperty]
        public Int16? Kennzahl { get; set; }

        [DbProperty]
        public string Einheithl { get; set; }

        [DbProperty]
        public string Einheitnl { get; set; }

        [DbProperty]
        public Int32? Parteiid { get; set; }

        [DbProperty]
        public string Tarif { get; set; }

        [DbProperty]
        public string Detailtext { get; set; }

        [DbProperty]
        public string Rechnungstext { get; set; }

        [DbProperty]
        public string Probe { get; set; }

        [DbProperty]
        public string Kehrtag { get; set; }

        [DbProperty]
        public string Mitarbeiter { get; set; }

        [DbProperty]
        public Int32? Lastchangeid { get; set; }
    }
}
