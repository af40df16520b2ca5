/*
 * Holds the three field values of one input record, which EEingabe wraps and fills.
 */
using System;
using MeldaVex.DBConnection;

namespace ValreVio
{
	public class DiEingabe: DiId
	{
        [DbProperty]
        public String Wert { set; get; }
        [DbProperty]
        public Int16? Typ { set; get; }
        [DbProperty]
        public String Kennung { set; get; }
	}
}
