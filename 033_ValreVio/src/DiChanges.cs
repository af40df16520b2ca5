/*
 * Holds the field values of one change record for EChanges, which creates it lazily and sets
 * Transid, Tabid and State to 0 on construction while the other fields start null.
 */
using System;
using MeldaVex.DBConnection;

namespace ValreVio
{
	public class DiChanges: DiId
	{
        [DbProperty]
        public Int32? Transid { set; get; }
        [DbProperty]
        public Int16? Tabid { set; get; }
        [DbProperty]
        public Int16? State { set; get; }
        [DbProperty]
        public Int32? Referenzid { set; get; }
        [DbProperty]
        public String Data { set; get; }
        [DbProperty]
        public String Errormess { set; get; }
        [DbProperty]
        public Int16? Cnt { set; get; }
        [DbProperty]
        public DateTime? Datum { set; get; }
	}
}
