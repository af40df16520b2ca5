/*
 * Describes the lookup tables MESSGERAET and BRENNSTOFF by a SELECT, an ORDER BY and the record
 * type each row becomes; neither sets insert, update or delete SQL.
 */
using MeldaVex.DBConnection;

namespace ValreVio
{
    public partial class TableFactory
    {
        /// <summary>The measuring devices (MESSGERAET), read only.</summary>
        public static TableDescription GetTableMessgeraetFix()
        {
            // Rows come back sorted by NR and become EMessgeraet records.
            return new TableDescription("Messgeraet")
            {
                SqlSelect = "SELECT ID, NR, NAME, ZWECK FROM MESSGERAET",
                SqlOrder = "ORDER BY NR",
                RecordType = typeof(EMessgeraet)
            };
        }

        /// <summary>The fuels with their coefficients and limits (BRENNSTOFF), read only.</summary>
        public static TableDescription GetTableBrennstoffFix()
        {
            // BrennstoffKoeffizientenLoader takes these EBrennstoff rows, and
            // BrennstoffKoeffizienten copies the coefficient and limit columns selected here.
            return new TableDescription("Brennstoff")
            {
                SqlSelect = "SELECT ID, KENNUNG, BEZEICHNUNG, CO2MAX, A1, A2, B, O2BEZUG, COMG, NOXMG, VERLUST, RUSS FROM BRENNSTOFF",
                SqlOrder = "ORDER BY KENNUNG",
                RecordType = typeof(EBrennstoff)
            };
        }
    }
}
