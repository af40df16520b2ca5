/*
 * Carries one record as DbProperty-marked properties over DiId, with every value type nullable.
 * Unlike the other classes here, it has no Lastchangeid.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace ValreVio
{
    public class DiVwBuchung : DiId
    {
        [DbProperty]
        public DateTime? Datum { get; set; }

        [DbProperty]
        public Int16? Firma { get; set; }

        /// <summary>
        /// Betrag, Ust and Brutto are three independent double? columns, and nothing here computes
        /// one from the others.
        /// </summary>
        [DbProperty]
        public double? Betrag { get; set; }

        [DbProperty]
        public double? Ust { get; set; }

        [DbProperty]
        public int? Sollkto { get; set; }

        [DbProperty]
        public int? Habenkto { get; set; }

        [DbProperty]
        public double? Brutto { get; set; }

        [DbProperty]
        public string Buchungsart { get; set; }

        /// <summary>
        /// Sollhaben is a string and not a flag, so any text can be stored in it.
        /// </summary>
        [DbProperty]
        public string Sollhaben { get; set; }

        [DbProperty]
        public string Belegnr { get; set; }

        [DbProperty]
        public string Kunde { get; set; }

        [DbProperty]
        public int? Rechnung { get; set; }

        [DbProperty]
        public int? Adrbuch { get; set; }

        [DbProperty]
        public string Lieferant { get; set; }

        [DbProperty]
        public int? Ustid { get; set; }

        [DbProperty]
        public string Text { get; set; }

        [DbProperty]
        public string Buchungstext { get; set; }
    }
}
