/*
 * Holds the raw field values of one booking row. EBuchung creates one instance lazily and reads
 * and writes every field through it. Each property carries the DbProperty attribute.
 */
using System;
using MeldaVex.DBConnection;

namespace ValreVio
{
	public class DiBuchung: DiId
	{
        [DbProperty]
        public DateTime? Datum { set; get; }
        [DbProperty]
        public Double? Betrag { set; get; }
        [DbProperty]
        public String Kunde { set; get; }
        [DbProperty]
        public String Text { set; get; }
        [DbProperty]
        public String Belegnr { set; get; }
        [DbProperty]
        public Int32? Rechnung { set; get; }
        [DbProperty]
        public Int32? Sollkto { set; get; }
        [DbProperty]
        public Int32? Habenkto { set; get; }
        [DbProperty]
        public Int16? Firma { set; get; }
        [DbProperty]
        public String Buchungsart { set; get; }
        [DbProperty]
        public Double? Ust { set; get; }
        /// <summary>
        /// EBuchung gives Brutto no setter, so it gets a value only when LoadProperty reads a
        /// BRUTTO column.
        /// </summary>
        [DbProperty]
        public Double? Brutto { set; get; }
        [DbProperty]
        public String Buchungstext { set; get; }
        [DbProperty]
        public Int32? Adrbuch { set; get; }
        [DbProperty]
        public String Lieferant { set; get; }
        [DbProperty]
        public int? Ustid { set; get; }
        [DbProperty]
        public Int32? Jahr { set; get; }
        /// <summary>
        /// Unlike its neighbours this field is not nullable, so EBuchung's loader turns a database
        /// NULL into false rather than null.
        /// </summary>
        [DbProperty]
        public Boolean Istust { set; get; }
        [DbProperty]
        public String Sollhaben { set; get; }
        [DbProperty]
        public Int32? Lastchangeid { set; get; }
	}
}
