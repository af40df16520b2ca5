/*
 * Carries one record as DbProperty-marked properties over DiId. Strings have no nullable
 * annotation, while numbers and dates are nullable. Aktiviert and Geloescht are non-nullable bools
 * marked DataBaseTypes.Bool.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiPlanleistung : DiId
    {
        [DbProperty]
        public string Objekt { get; set; }

        [DbProperty]
        public string Kunde { get; set; }

        /// <summary>
        /// Aktiviert and Geloescht read false on a new object and have no null state.
        /// </summary>
        [DbProperty(DataBaseTypes.Bool)]
        public bool Aktiviert { get; set; }

        [DbProperty]
        public short? Jahresmodus { get; set; }

        [DbProperty]
        public short? Jahrnext { get; set; }

        [DbProperty]
        public string Kehrungplan { get; set; }

        [DbProperty]
        public short? Lfdnr { get; set; }

        /// <summary>
        /// Stk, Gm, Zuschlag and Gebzuschlag are float?, while Pauschale, Mindestbetragmonat and
        /// Mindestbetragjahr are double?, so the two groups keep different precision.
        /// </summary>
        [DbProperty]
        public float? Stk { get; set; }

        [DbProperty]
        public float? Gm { get; set; }

        [DbProperty(DataBaseTypes.Bool)]
        public bool Geloescht { get; set; }

        [DbProperty]
        public string Rauchfang { get; set; }

        [DbProperty]
        public string Feuerstaette { get; set; }

        [DbProperty]
        public string Tarifplan { get; set; }

        [DbProperty]
        public int? Parteiid { get; set; }

        [DbProperty]
        public string Erschwernis { get; set; }

        [DbProperty]
        public string Brennstoff { get; set; }

        [DbProperty]
        public string Text { get; set; }

        [DbProperty]
        public double? Pauschale { get; set; }

        [DbProperty]
        public float? Zuschlag { get; set; }

        [DbProperty]
        public float? Gebzuschlag { get; set; }

        [DbProperty]
        public string Bezeichnung { get; set; }

        [DbProperty]
        public string Sortfang { get; set; }

        [DbProperty]
        public string Sortfeuer { get; set; }

        [DbProperty]
        public string Rechnungstext { get; set; }

        [DbProperty]
        public string Extra { get; set; }

        [DbProperty]
        public int? Lastchangeid { get; set; }

        /// <summary>
        /// Letztekehrung and Datum are DateTime?, so a missing date stays null and does not become
        /// DateTime.MinValue.
        /// </summary>
        [DbProperty]
        public DateTime? Letztekehrung { get; set; }

        [DbProperty]
        public string Kurztext { get; set; }

        /// <summary>
        /// Textfeld1 to Textfeld3 are three independent string columns.
        /// </summary>
        [DbProperty]
        public string Textfeld1 { get; set; }

        [DbProperty]
        public string Textfeld2 { get; set; }

        [DbProperty]
        public string Textfeld3 { get; set; }

        [DbProperty]
        public string Gruppe { get; set; }

        [DbProperty]
        public string Anmerkung { get; set; }

        [DbProperty]
        public string Verbergen { get; set; }

        [DbProperty]
        public DateTime? Datum { get; set; }

        [DbProperty]
        public string Orderstring { get; set; }

        /// <summary>
        /// Jahr, Jahrnext and Jahresmodus are each a separate short?, and no rule in this class
        /// ties them together.
        /// </summary>
        [DbProperty]
        public short? Jahr { get; set; }

        [DbProperty]
        public string Mobile { get; set; }

        [DbProperty]
        public int? Poolid { get; set; }

        [DbProperty]
        public short? Sortnr { get; set; }

        [DbProperty]
        public string Name { get; set; }

        [DbProperty]
        public double? Mindestbetragmonat { get; set; }

        [DbProperty]
        public double? Mindestbetragjahr { get; set; }
    }
}
